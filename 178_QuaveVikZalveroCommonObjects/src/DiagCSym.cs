/*
 * Holds one fixed-width text record of thirteen fixed fields, 290 characters in all, followed by a
 * variable-length VarPortion, and converts it to and from a single string. Each fixed-field setter
 * cuts input to the field's width, then pads or trims it according to AutoTrimFields. The
 * tRecBuffer getter pads every fixed field to its width and appends VarPortion. The tRecBuffer
 * setter moves a cursor through the string, slicing each width in turn and giving the remainder to
 * VarPortion. All numbered lookup methods share one field order, 0 through 13, and tRecBuffer and
 * tClearRec walk fields in that order.
 */
using System;
 
 namespace QuaveVik.Zalvero.Common.Objects
 {
  [Serializable]
  public class DiagCSym : IDisposable, IZalveroCommonObject
  {
   #region Class Vars 

   /// <summary>
   /// Only Dispose(bool) reads or writes this flag, so a second Dispose call does nothing more.
   /// </summary>
   private bool _disposed;
   /// <summary>
   /// Decides what GetAutoTrimmedField does with values no longer than their field: true trims
   /// surrounding whitespace, false pads with spaces to the field width.
   /// </summary>
   private bool _autoTrimFields;

   /// <summary>
   /// Scratch state for the tRecBuffer setter: the string being split and a 1-based cursor into it,
   /// with -1 meaning the string is used up. Because this state lives on the instance, one object
   /// must not be read and written through tRecBuffer from two threads at once.
   /// </summary>
   private string _recordToSplit;
   private Int16 _nextStartField;

   /// <summary>
   /// 290 is the sum of the thirteen fixed widths (5×30 + 2 + 8 + 4 + 7 + 8 + 4 + 7 + 100), which
   /// is also where tFieldStartPosition places VarPortion; the field count of 14 includes
   /// VarPortion.
   /// </summary>
   private Int16 _fixedRecordLength = 290;
   private Int32 _fieldCount = 14;

   /// <summary>
   /// Scratch string that the tRecBuffer getter appends to after PrepAddToRecord empties it.
   /// </summary>
   private string _recordToBuild;
   #endregion

   #region Fields 
   
   
   public string LibraryName
   {
    get { return _libraryName; }
    set 
    { 
     // Input longer than 30 is cut to its first 30 characters with no trimming, even when
     // AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. A null value throws
     // on value.Length, and every fixed-field setter below follows this same pattern with its own
     // width.
     if (value.Length > 30) _libraryName = value.Substring(0, 30); else _libraryName = GetAutoTrimmedField(value,30); 
    }  
   }
   private string _libraryName = string.Empty;

   public string Category
   {
    get { return _category; }
    set 
    { 
     if (value.Length > 30) _category = value.Substring(0, 30); else _category = GetAutoTrimmedField(value,30); 
    }  
   }
   private string _category = string.Empty;

   public string SubCategory
   {
    get { return _subCategory; }
    set 
    { 
     if (value.Length > 30) _subCategory = value.Substring(0, 30); else _subCategory = GetAutoTrimmedField(value,30); 
    }  
   }
   private string _subCategory = string.Empty;

   public string Name
   {
    get { return _name; }
    set 
    { 
     if (value.Length > 30) _name = value.Substring(0, 30); else _name = GetAutoTrimmedField(value,30); 
    }  
   }
   private string _name = string.Empty;

   public string Seq
   {
    get { return _seq; }
    set 
    { 
     // Example with width 2: "7" is stored as "7 " when AutoTrimFields is false and as "7" when it
     // is true, while " 7 " has three characters and is cut to " 7" without trimming.
     if (value.Length > 2) _seq = value.Substring(0, 2); else _seq = GetAutoTrimmedField(value,2); 
    }  
   }
   private string _seq = string.Empty;

   public string DefaultCaption
   {
    get { return _defaultCaption; }
    set 
    { 
     if (value.Length > 30) _defaultCaption = value.Substring(0, 30); else _defaultCaption = GetAutoTrimmedField(value,30); 
    }  
   }
   private string _defaultCaption = string.Empty;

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

   public string Filler
   {
    get { return _filler; }
    set 
    { 
     if (value.Length > 100) _filler = value.Substring(0, 100); else _filler = GetAutoTrimmedField(value,100); 
    }  
   }
   private string _filler = string.Empty;

   public string VarPortion
   {
    get { return _varPortion; }
    set 
    {
     // VarPortion is stored exactly as given, with no width limit, padding or trimming, and null
     // is accepted.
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
     // Assigning tRecBuffer its own value builds the record and splits it again, so every fixed
     // field passes back through its setter under the new rule: turning trimming on strips stored
     // padding, and turning it off pads the values back to full width.
     this.tRecBuffer=this.tRecBuffer; 
    }
   }
   #endregion

   #region Constructors 

    /// <summary>
    /// Fields start as unpadded empty strings; the tRecBuffer getter still pads them to full width.
    /// </summary>
    public DiagCSym()
    {
    }
   #endregion

   #region Dispose 

   /// <summary>
   /// Standard Dispose() for .NET objects
   /// </summary>
   public void Dispose()
   {
    // Disposal only marks the object; its fields are strings, flags and numbers, with nothing else
    // to release.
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
    // tRecBuffer pairs this name with tFieldLength, tGetFieldValue and tSetFieldValue by number,
    // so all of them must keep the same order; an unknown number gives an empty string.
    switch (fieldNumber)
    {
     case 0         : return "LibraryName";
     case 1         : return "Category";
     case 2         : return "SubCategory";
     case 3         : return "Name";
     case 4         : return "Seq";
     case 5         : return "DefaultCaption";
     case 6         : return "CreatedDate";
     case 7         : return "CreatedTime";
     case 8         : return "CreatedID";
     case 9         : return "ModifiedDate";
     case 10        : return "ModifiedTime";
     case 11        : return "ModifiedID";
     case 12        : return "Filler";
     case 13        : return "VarPortion";
    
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
    // Matching is exact and case-sensitive, and an unknown name gives -1.
    switch (fieldName)
    {
     case "LibraryName": return 0;
     case "Category": return 1;
     case "SubCategory": return 2;
     case "Name": return 3;
     case "Seq": return 4;
     case "DefaultCaption": return 5;
     case "CreatedDate": return 6;
     case "CreatedTime": return 7;
     case "CreatedID": return 8;
     case "ModifiedDate": return 9;
     case "ModifiedTime": return 10;
     case "ModifiedID": return 11;
     case "Filler": return 12;
     case "VarPortion": return 13;
    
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
    // Offsets are 0-based, and each one is the previous start plus the previous length: for
    // example, Seq at 120 plus width 2 puts DefaultCaption at 122. tRecBuffer does not read these
    // values and adds up widths itself, so changing an offset here does not change parsing. An
    // unknown number returns 0, the same value as LibraryName.
    switch (fieldNumber)
    {
      case 0         : return 0;
      case 1         : return 30;
      case 2         : return 60;
      case 3         : return 90;
      case 4         : return 120;
      case 5         : return 122;
      case 6         : return 152;
      case 7         : return 160;
      case 8         : return 164;
      case 9         : return 171;
      case 10        : return 179;
      case 11        : return 183;
      case 12        : return 190;
      case 13        : return 290;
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
    // These widths drive both building and splitting in tRecBuffer and must match the limits in
    // the property setters; an unknown number gives 0.
    switch (fieldNumber)
    {
      case 0         : return 30;
      case 1         : return 30;
      case 2         : return 30;
      case 3         : return 30;
      case 4         : return 2;
      case 5         : return 30;
      case 6         : return 8;
      case 7         : return 4;
      case 8         : return 7;
      case 9         : return 8;
      case 10        : return 4;
      case 11        : return 7;
      case 12        : return 100;
      case 13        : return 16094;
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
    // Values come back as stored, already limited to width by the setters; an unknown number gives
    // an empty string.
    switch (fieldNumber)
    {
      case 0         : return LibraryName;
      case 1         : return Category;
      case 2         : return SubCategory;
      case 3         : return Name;
      case 4         : return Seq;
      case 5         : return DefaultCaption;
      case 6         : return CreatedDate;
      case 7         : return CreatedTime;
      case 8         : return CreatedID;
      case 9         : return ModifiedDate;
      case 10        : return ModifiedTime;
      case 11        : return ModifiedID;
      case 12        : return Filler;
      case 13        : return VarPortion;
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
    // Values go through the public setters, so truncation and the trim rule apply; an unknown
    // number is ignored.
    switch (fieldNumber)
    {
      case 0         : LibraryName = fieldValue; break;
      case 1         : Category = fieldValue; break;
      case 2         : SubCategory = fieldValue; break;
      case 3         : Name = fieldValue; break;
      case 4         : Seq = fieldValue; break;
      case 5         : DefaultCaption = fieldValue; break;
      case 6         : CreatedDate = fieldValue; break;
      case 7         : CreatedTime = fieldValue; break;
      case 8         : CreatedID = fieldValue; break;
      case 9         : ModifiedDate = fieldValue; break;
      case 10        : ModifiedTime = fieldValue; break;
      case 11        : ModifiedID = fieldValue; break;
      case 12        : Filler = fieldValue; break;
      case 13        : VarPortion = fieldValue; break;
    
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
    // The loop runs to tFieldCount inclusive; index 14 matches no case in tSetFieldValue and is
    // ignored. When AutoTrimFields is false each fixed field becomes spaces to its width; when it
    // is true each becomes empty.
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
     // Types are compared by simple name only. The property is looked up on this type and read
     // from the source, so a same-named type from elsewhere throws on GetValue and lands in the
     // catch below.
     if (sourceRecObj != null)
     {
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
     // An empty buffer clears every field, because the split fails on the first slice and every
     // later slice returns empty.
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
     // Each fixed field is padded to its width, so the first 290 characters always hold the fixed
     // part even when fields are empty; VarPortion follows unpadded and is found by its name.
     PrepAddToRecord(); 
     
     for (short j = 0; j <= tFieldCount-1 ; j++)
     {
       if (this.tFieldName(j) != "VarPortion")
       {
        // -1 makes AddToRecord append the already padded text without padding it again.
        AddToRecord(this.tGetFieldValue(j).PadRight(this.tFieldLength(j)), -1 );
       }
       else if (this.tFieldName(j) == "VarPortion")
       {
        AddToRecord(this.tGetFieldValue(j), -1 );
       }
     }
     
     // The built string is at least 290 characters long here, so GetRecord returns it whole,
     // including VarPortion.
     return GetRecord(this.tFixedRecLen);

    }

    set
    {
    
     // Example: a 300-character string fills the fixed fields from characters 1–290, leaves the
     // cursor at 291 and gives VarPortion the last 10 characters; a string of exactly 290 moves
     // the cursor to -1, so VarPortion becomes empty.
     PrepGetField(value);
     
     for (short j = 0; j <= tFieldCount-1 ; j++)
   {
    if (this.tFieldName(j) != "VarPortion")
    {
     // When the string is too short for a field, that slice fails. For example, with 100
     // characters, Name needs characters 91–120, so Name, every later field and VarPortion are set
     // from empty strings, while the three earlier fields keep their slices.
     this.tSetFieldValue(j, GetField(this.tFieldLength(j)));
    }
    else if (this.tFieldName(j) == "VarPortion")
    {
     // -1 tells GetField to take everything from the cursor to the end.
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
    // Called only for values no longer than the width; Trim removes whitespace at both ends, so
    // leading spaces are lost when trimming is on.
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
    // The cursor is 1-based, which is why GetField subtracts one before each Substring call.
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
       // Example: at cursor 121 with width 2, Seq is Substring(120, 2) and the cursor moves to
       // 123; once the cursor passes the string length it becomes -1.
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
     // Any exception, such as a slice running past the end or a null record, ends the split, so
     // this field and all later ones come back empty.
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

    // A build shorter than smallestLength is padded with spaces to that length; a longer build,
    // including any variable tail, is returned whole and never cut.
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
