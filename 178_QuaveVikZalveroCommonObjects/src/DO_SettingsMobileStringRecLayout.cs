/*
 * Three settings layouts each map a few string properties onto one fixed-width text record and
 * back. Reading tRecBuffer pads each field to its tFieldLength width, joins the fields in index
 * order, then lets GetRecord pad the result up to tFixedRecLen. Writing tRecBuffer moves a 1-based
 * cursor through the string with PrepGetField and GetField, and hands each slice to
 * tSetFieldValue, whose property setters truncate or pad it to the field width. The buffer loops
 * work only by index, so tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue must agree on
 * the same numbering. The Prep method must run before each build or split pass, because every pass
 * reuses the instance's shared buffers and cursor.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
 /// <remarks>
 /// Description of the 'SettingsMobileString' Class
 /// Generated Thursday, June 17, 2010 at 2:30:49 PM
 /// </remarks>
 [Serializable]
 public class SettingsMobileString : IDisposable, IZalveroCommonObject
 {
  #region Declare Private Varibles
  /// <summary>
  /// _autoTrimFields decides how GetAutoTrimmedField normalizes short values: false pads them to
  /// the field width, true trims whitespace. _disposed only records that Dispose ran.
  /// </summary>
  private bool _disposed = false, _autoTrimFields = false;
  /// <summary>
  /// _recordToSplit holds the string being parsed by the tRecBuffer setter, and _recordToBuild
  /// collects the getter's output; each pass overwrites them.
  /// </summary>
  private string _recordToSplit, _recordToBuild;
  /// <summary>
  /// 1-based read position in _recordToSplit; -1 marks the record as used up, and every later
  /// GetField then returns "".
  /// </summary>
  private short _nextStartField;
  /// <summary>
  /// Minimum length of a built record; it equals the two one-character widths (1 + 1 = 2).
  /// </summary>
  private short _fixedRecordLength = 2;
  private int _fieldCount = 2;
  private string _onOrOff = string.Empty;
  private string _transportMethod = string.Empty;
  #endregion

  public bool AutoTrimFields
  {
   get { return _autoTrimFields; }
   // The self-assignment builds the record from the current values and parses it back, so every
   // field goes through its setter again under the new mode. Example: an OnOrOff stored as " " is
   // rebuilt as " ", and with trimming switched on it comes back as "".
   set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
  }

  #region Define Public Settings
  public int tFieldCount
  {
   get { return _fieldCount; }
  }

  public short tFixedRecLen
  {
   get { return _fixedRecordLength; }
  }

  public string tRecBuffer
  {
   get
   {
    short iCnt;

    // Each field is padded before it is appended, so AddToRecord gets -1 and appends the text as
    // is. Example: OnOrOff "Y" and TransportMethod "" give "Y ".
    PrepAddToRecord();
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     // Only a field named VarPortion takes the unpadded branch; neither field in this layout has
     // that name.
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      AddToRecord(tGetFieldValue(iCnt).PadRight(tFieldLength(iCnt)), -1);
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      AddToRecord(tGetFieldValue(iCnt), -1);
     }
    }
    return GetRecord(tFixedRecLen);
   }
   set
   {
    short iCnt;

    // Each field takes tFieldLength characters in index order. A short record leaves the later
    // fields empty: "Y" fills OnOrOff, moves the cursor past the end, and TransportMethod gets "",
    // which is stored as " " unless trimming is on. A null record throws inside GetField and is
    // caught there, so every field gets "".
    PrepGetField(value);
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(tFieldLength(iCnt)));
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(-1));
     }
    }
   }
  }
  #endregion

  #region Fields
  public string OnOrOff
  {
   get { return _onOrOff; }
   set
   {
    // Longer input keeps only its first character and is not trimmed, so with AutoTrimFields on, "
    // Y" becomes " ". A null value throws on Length.
    if ( value.Length > 1 )
    {
     _onOrOff = value.Substring(0, 1);
    }
    else
    {
     _onOrOff = GetAutoTrimmedField(value, 1);
    }
   }
  }

  public string TransportMethod
  {
   get { return _transportMethod; }
   set
   {
    if ( value.Length > 1 )
    {
     _transportMethod = value.Substring(0, 1);
    }
    else
    {
     _transportMethod = GetAutoTrimmedField(value, 1);
    }
   }
  }
  #endregion

  public SettingsMobileString()
  {
   // This function is called when object is created
  }

  /// <summary>
  /// Nothing is released; the call only sets _disposed.
  /// </summary>
  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

  private void Dispose(bool disposing)
  {
   if ( !this._disposed )
   {
    this._disposed = true;
   }
  }

  #region General Functions
  #region Getters
  /// <summary>
  /// The buffer loops use this index-to-name map to find VarPortion; an unknown index gives "".
  /// </summary>
  public string tFieldName(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return "OnOrOff";
    case 1: return "TransportMethod";
    default: return string.Empty;
   }
  }

  public short tFieldByName(string fieldName)
  {
   switch ( fieldName )
   {
    case "OnOrOff": return 0;
    case "TransportMethod": return 1;
    default: return -1;
   }
  }

  /// <summary>
  /// Zero-based offsets that match the widths in tFieldLength; an unknown index gives 0. The buffer
  /// code tracks positions with its own cursor, not with these values.
  /// </summary>
  public short tFieldStartPosition(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return 0;
    case 1: return 1;
    default: return 0;
   }
  }

  /// <summary>
  /// The same widths pad fields on output and slice them on input. An unknown index gives 0, and
  /// GetField treats 0 as "take the rest of the record".
  /// </summary>
  public short tFieldLength(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return 1;
    case 1: return 1;
    default: return 0;
   }
  }

  public string tGetFieldValue(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return this.OnOrOff;
    case 1: return this.TransportMethod;
    default: return string.Empty;
   }
  }
  #endregion
  #region Setters

  ///<summary>
  ///This function allows for dynamic setting of fields based on the index.
  ///</summary>
  ///<param name="fieldNumber">The Integer value of the field to set</param>
  ///<param name="fieldValue">The String value to set the field with</param>        
  public void tSetFieldValue(short fieldNumber, string fieldValue)
  {
   // Goes through the property setters so their truncation and padding apply; an index with no
   // case does nothing.
   switch ( fieldNumber )
   {
    case 0:
     this.OnOrOff = fieldValue;
     break;
    case 1:
     this.TransportMethod = fieldValue;
     break;
   }
  }

  /// <summary>
  /// Clearing goes through the setters, so with AutoTrimFields off each field ends up as spaces of
  /// its width, not "".
  /// </summary>
  public void tClearRec()
  {
   for ( short i = 0; i <= tFieldCount - 1; i++ )
     tSetFieldValue(i, string.Empty);
  }

  public void tClone(object sourceRecObj)
  {
   try
   {
    // Matches on the simple type name only, then reads the source's tRecBuffer by reflection and
    // parses it here, so values are copied in their serialized form. A null or differently named
    // source, or any exception, resets this record from an empty buffer, which blanks every field.
    if ( sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name )
     tRecBuffer = ( string ) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
    else
     tRecBuffer = string.Empty;
   }
   catch
   {
    tRecBuffer = string.Empty;
   }
  }
  #endregion
  #region GetRecordFuncs
  /// <summary>
  /// Only values no longer than the field get here. Trimming can leave them shorter than the width,
  /// and padding brings them to exactly fieldLength: "" with width 1 becomes " " untrimmed or ""
  /// trimmed.
  /// </summary>
  private string GetAutoTrimmedField(string fieldValue, short fieldLength)
  {
   if ( _autoTrimFields )
   {
    return fieldValue.Trim();
   }
   else
   {
    return fieldValue.PadRight(fieldLength);
   }
  }

  private void PrepAddToRecord()
  {
   _recordToBuild = string.Empty;
  }

  /// <summary>
  /// A fieldLength of zero or less appends the text unchanged; all getter calls pass -1 because
  /// they pad beforehand.
  /// </summary>
  private void AddToRecord(string field, short fieldLength)
  {
   if ( fieldLength > 0 )
   {
    _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
   }
   else
   {
    _recordToBuild = _recordToBuild + field;
   }
  }

  private void PrepGetField(string entireRecord)
  {
   _recordToSplit = entireRecord;
   _nextStartField = 1;
  }

  /// <summary>
  /// Returns the next fieldLength characters and moves the cursor on; a length of zero or less
  /// returns everything from the cursor to the end and ends the record. Example on "YN": the first
  /// GetField(1) gives "Y" and moves the cursor to 2; the second gives "N" and moves it to 3, which
  /// is past the length 2, so the cursor becomes -1.
  /// </summary>
  private string GetField(short fieldLength)
  {
   string field = string.Empty;

   try
   {
    if ( _nextStartField > 0 )
    {
     if ( fieldLength > 0 )
     {
      // If the record is too short for the slice, Substring throws, and the catch turns that into
      // "" and ends the record, so a partial trailing field is dropped instead of being returned
      // short.
      field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
      _nextStartField = (short)( _nextStartField + fieldLength );
      if ( _nextStartField > _recordToSplit.Length )
      {
       _nextStartField = -1;
      }
     }
     else
     {
      field = _recordToSplit.Substring(_nextStartField - 1);
      _nextStartField = -1;
     }
    }
   }
   catch
   {
    _nextStartField = -1;
    return string.Empty;
   }
   return field;
  }

  ///<summary> Trim record to at least min. length. This is so that server can determine how to
  ///         handle the object when reading back and if needed update back to file </summary>
  private string GetRecord(short smallestLength)
  {
   string record = string.Empty;

   // Short output is padded with spaces, and the Substring after PadRight keeps the result at
   // exactly smallestLength. Longer output is returned unchanged.
   if ( _recordToBuild.Length < smallestLength )
   {
    if ( smallestLength > 0 )
     record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
    else
     record = _recordToBuild;
   }
   else
   {
    record = _recordToBuild;
   }
   return record;
  }
  #endregion
  #endregion
 }

 /// <summary>
 /// Same record handling with a 52-character layout: two one-character flags, then a 50-character
 /// Filler (1 + 1 + 50 = 52).
 /// </summary>
 [Serializable]
 public class SettingsMobParString : IDisposable, IZalveroCommonObject
 {
  #region Declare Private Varibles
  private bool _disposed = false, _autoTrimFields = false;
  private string _recordToSplit, _recordToBuild;
  private short _nextStartField;
  private short _fixedRecordLength = 52;
  private int _fieldCount = 3;
  private string _mpFullDescYN = string.Empty;
  private string _mpGridPlacement = string.Empty;
  private string _filler = string.Empty;
  #endregion

  public bool AutoTrimFields
  {
   get { return _autoTrimFields; }
   // The reparse also normalizes Filler: with trimming on, 50 blanks become "".
   set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
  }

  #region Define Public Settings
  public int tFieldCount
  {
   get { return _fieldCount; }
  }

  public short tFixedRecLen
  {
   get { return _fixedRecordLength; }
  }

  public string tRecBuffer
  {
   get
   {
    short iCnt;

    PrepAddToRecord();
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      AddToRecord(tGetFieldValue(iCnt).PadRight(tFieldLength(iCnt)), -1);
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      AddToRecord(tGetFieldValue(iCnt), -1);
     }
    }
    return GetRecord(tFixedRecLen);
   }
   set
   {
    short iCnt;

    // Example: "YN" fills both flags, but Filler's Substring(2, 50) throws, so Filler gets "" and
    // is stored as 50 spaces unless trimming is on; any partial text after the flags is lost.
    PrepGetField(value);
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(tFieldLength(iCnt)));
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(-1));
     }
    }
   }
  }
  #endregion

  #region Fields
  public string mpFullDescYN
  {
   get { return _mpFullDescYN; }
   set
   {
    if ( value.Length > 1 )
    {
     _mpFullDescYN = value.Substring(0, 1);
    }
    else
    {
     _mpFullDescYN = GetAutoTrimmedField(value, 1);
    }
   }
  }

  public string mpGridPlacement
  {
   get { return _mpGridPlacement; }
   set
   {
    if ( value.Length > 1 )
    {
     _mpGridPlacement = value.Substring(0, 1);
    }
    else
    {
     _mpGridPlacement = GetAutoTrimmedField(value, 1);
    }
   }
  }

  public string Filler
  {
   get { return _filler; }
   set
   {
    // Only the first 50 characters are kept, and they are not trimmed.
    if ( value.Length > 50 )
    {
     _filler = value.Substring(0, 50);
    }
    else
    {
     _filler = GetAutoTrimmedField(value, 50);
    }
   }
  }
  #endregion

  public SettingsMobParString()
  {
   // This function is called when object is created
  }

  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

  private void Dispose(bool disposing)
  {
   if ( !this._disposed )
   {
    this._disposed = true;
   }
  }

  #region General Functions
  #region Getters
  public string tFieldName(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return "mpFullDescYN";
    case 1: return "mpGridPlacement";
    case 2: return "Filler";
    default: return string.Empty;
   }
  }

  public short tFieldByName(string fieldName)
  {
   switch ( fieldName )
   {
    case "mpFullDescYN": return 0;
    case "mpGridPlacement": return 1;
    case "Filler": return 2;
    default: return -1;
   }
  }

  public short tFieldStartPosition(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    // Offsets 0, 1 and 2 follow from the widths 1 and 1.
    case 0: return 0;
    case 1: return 1;
    case 2: return 2;
    default: return 0;
   }
  }

  public short tFieldLength(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return 1;
    case 1: return 1;
    case 2: return 50;
    default: return 0;
   }
  }

  public string tGetFieldValue(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return this.mpFullDescYN;
    case 1: return this.mpGridPlacement;
    case 2: return this.Filler;
    default: return string.Empty;
   }
  }
  #endregion
  #region Setters

  ///<summary>
  ///This function allows for dynamic setting of fields based on the index.
  ///</summary>
  ///<param name="fieldNumber">The Integer value of the field to set</param>
  ///<param name="fieldValue">The String value to set the field with</param>        
  public void tSetFieldValue(short fieldNumber, string fieldValue)
  {
   switch ( fieldNumber )
   {
    case 0:
     this.mpFullDescYN = fieldValue;
     break;
    case 1:
     this.mpGridPlacement = fieldValue;
     break;
    case 2:
     this.Filler = fieldValue;
     break;
   }
  }

  public void tClearRec()
  {
   for ( short i = 0; i <= tFieldCount - 1; i++ )
     tSetFieldValue(i, string.Empty);
  }

  public void tClone(object sourceRecObj)
  {
   try
   {
    // Only a source whose simple type name is SettingsMobParString is copied; anything else blanks
    // this record.
    if ( sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name )
     tRecBuffer = ( string ) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
    else
     tRecBuffer = string.Empty;
   }
   catch
   {
    tRecBuffer = string.Empty;
   }
  }
  #endregion
  #region GetRecordFuncs
  private string GetAutoTrimmedField(string fieldValue, short fieldLength)
  {
   if ( _autoTrimFields )
   {
    return fieldValue.Trim();
   }
   else
   {
    return fieldValue.PadRight(fieldLength);
   }
  }

  private void PrepAddToRecord()
  {
   _recordToBuild = string.Empty;
  }

  private void AddToRecord(string field, short fieldLength)
  {
   if ( fieldLength > 0 )
   {
    _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
   }
   else
   {
    _recordToBuild = _recordToBuild + field;
   }
  }

  private void PrepGetField(string entireRecord)
  {
   _recordToSplit = entireRecord;
   _nextStartField = 1;
  }

  private string GetField(short fieldLength)
  {
   string field = string.Empty;

   try
   {
    if ( _nextStartField > 0 )
    {
     if ( fieldLength > 0 )
     {
      field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
      _nextStartField = (short)( _nextStartField + fieldLength );
      if ( _nextStartField > _recordToSplit.Length )
      {
       _nextStartField = -1;
      }
     }
     else
     {
      field = _recordToSplit.Substring(_nextStartField - 1);
      _nextStartField = -1;
     }
    }
   }
   catch
   {
    _nextStartField = -1;
    return string.Empty;
   }
   return field;
  }

  ///<summary> Trim record to at least min. length. This is so that server can determine how to
  ///         handle the object when reading back and if needed update back to file </summary>
  private string GetRecord(short smallestLength)
  {
   string record = string.Empty;

   if ( _recordToBuild.Length < smallestLength )
   {
    // A built record already fills 52 characters, because every field is padded, so this padding
    // only matters if the widths change.
    if ( smallestLength > 0 )
     record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
    else
     record = _recordToBuild;
   }
   else
   {
    record = _recordToBuild;
   }
   return record;
  }
  #endregion
  #endregion
 }

 /// <summary>
 /// Same record handling plus an open-ended tail: a one-character flag and a 9-character Filler
 /// make a 10-character fixed part, and VarPortion carries whatever follows, unpadded in both
 /// directions.
 /// </summary>
 [Serializable]
 public class SettingsMobQueryTBString : IDisposable, IZalveroCommonObject
 {
  #region Declare Private Varibles
  private bool _disposed = false, _autoTrimFields = false;
  private string _recordToSplit, _recordToBuild;
  private short _nextStartField;
  /// <summary>
  /// Fixed part only (1 + 9 = 10); a built record is this long plus the length of VarPortion.
  /// </summary>
  private short _fixedRecordLength = 10;
  private int _fieldCount = 3;
  private string _qtbDockedYN = string.Empty;
  private string _filler = string.Empty;
  /// <summary>
  /// VarPortion has no width rule, and its setter stores the value as given, including null.
  /// </summary>
  private string _varPortion = string.Empty;
  #endregion

  public bool AutoTrimFields
  {
   get { return _autoTrimFields; }
   set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
  }

  #region Define Public Settings
  public int tFieldCount
  {
   get { return _fieldCount; }
  }

  public short tFixedRecLen
  {
   get { return _fixedRecordLength; }
  }

  public string tRecBuffer
  {
   get
   {
    short iCnt;

    PrepAddToRecord();
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      AddToRecord(tGetFieldValue(iCnt).PadRight(tFieldLength(iCnt)), -1);
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      // VarPortion is appended without padding, so the width that tFieldLength gives it does not
      // apply here; a null VarPortion adds nothing, because string concatenation treats null as
      // empty.
      AddToRecord(tGetFieldValue(iCnt), -1);
     }
    }
    return GetRecord(tFixedRecLen);
   }
   set
   {
    short iCnt;

    // Example: "Y" plus 9 spaces plus "abc" (13 characters) gives qtbDockedYN "Y", Filler 9
    // spaces, and VarPortion "abc" from GetField(-1). With exactly 10 characters the cursor passes
    // the end after Filler, and VarPortion becomes "".
    PrepGetField(value);
    for ( iCnt = 0; iCnt <= tFieldCount - 1; iCnt++ )
    {
     if ( tFieldName(iCnt) != "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(tFieldLength(iCnt)));
     }
     else if ( tFieldName(iCnt) == "VarPortion" )
     {
      tSetFieldValue(iCnt, GetField(-1));
     }
    }
   }
  }
  #endregion

  #region Fields
  public string qtbDockedYN
  {
   get { return _qtbDockedYN; }
   set
   {
    if ( value.Length > 1 )
    {
     _qtbDockedYN = value.Substring(0, 1);
    }
    else
    {
     _qtbDockedYN = GetAutoTrimmedField(value, 1);
    }
   }
  }

  public string Filler
  {
   get { return _filler; }
   set
   {
    // Only the first 9 characters are kept; shorter values follow the auto-trim rule at width 9.
    if ( value.Length > 9 )
    {
     _filler = value.Substring(0, 9);
    }
    else
    {
     _filler = GetAutoTrimmedField(value, 9);
    }
   }
  }

  public string VarPortion
  {
   get { return _varPortion; }
   set { _varPortion = value; }
  }
  #endregion

  public SettingsMobQueryTBString()
  {
   // This function is called when object is created
  }

  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

  private void Dispose(bool disposing)
  {
   if ( !this._disposed )
   {
    this._disposed = true;
   }
  }

  #region General Functions
  #region Getters
  public string tFieldName(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return "qtbDockedYN";
    case 1: return "Filler";
    case 2: return "VarPortion";
    default: return string.Empty;
   }
  }

  public short tFieldByName(string fieldName)
  {
   switch ( fieldName )
   {
    case "qtbDockedYN": return 0;
    case "Filler": return 1;
    case "VarPortion": return 2;
    default: return -1;
   }
  }

  public short tFieldStartPosition(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return 0;
    case 1: return 1;
    // VarPortion starts right after the fixed part (1 + 9 = 10).
    case 2: return  10;
    default: return 0;
   }
  }

  public short tFieldLength(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return 1;
    case 1: return 9;
    case 2: return 16374;
    default: return 0;
   }
  }

  public string tGetFieldValue(short fieldNumber)
  {
   switch ( fieldNumber )
   {
    case 0: return this.qtbDockedYN;
    case 1: return this.Filler;
    case 2: return this.VarPortion;
    default: return string.Empty;
   }
  }
  #endregion
  #region Setters

  ///<summary>
  ///This function allows for dynamic setting of fields based on the index.
  ///</summary>
  ///<param name="fieldNumber">The Integer value of the field to set</param>
  ///<param name="fieldValue">The String value to set the field with</param>        
  public void tSetFieldValue(short fieldNumber, string fieldValue)
  {
   switch ( fieldNumber )
   {
    case 0:
     this.qtbDockedYN = fieldValue;
     break;
    case 1:
     this.Filler = fieldValue;
     break;
    case 2:
     this.VarPortion = fieldValue;
     break;
   }
  }

  public void tClearRec()
  {
   // The loop runs through index tFieldCount (3) inclusive; tSetFieldValue has no case for 3, so
   // that pass does nothing, and VarPortion at index 2 is set to "".
   for ( short i = 0; i <= tFieldCount; i++ )
    tSetFieldValue(i, string.Empty);
  }

  public void tClone(object sourceRecObj)
  {
   try
   {
    // Clones only from a SettingsMobQueryTBString, including its VarPortion tail, since that tail
    // is part of the source's tRecBuffer.
    if ( sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name )
     tRecBuffer = ( string ) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
    else
     tRecBuffer = string.Empty;
   }
   catch
   {
    tRecBuffer = string.Empty;
   }
  }
  #endregion
  #region GetRecordFuncs
  private string GetAutoTrimmedField(string fieldValue, short fieldLength)
  {
   if ( _autoTrimFields )
   {
    return fieldValue.Trim();
   }
   else
   {
    return fieldValue.PadRight(fieldLength);
   }
  }

  private void PrepAddToRecord()
  {
   _recordToBuild = string.Empty;
  }

  private void AddToRecord(string field, short fieldLength)
  {
   if ( fieldLength > 0 )
   {
    _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
   }
   else
   {
    _recordToBuild = _recordToBuild + field;
   }
  }

  private void PrepGetField(string entireRecord)
  {
   _recordToSplit = entireRecord;
   _nextStartField = 1;
  }

  private string GetField(short fieldLength)
  {
   string field = string.Empty;

   try
   {
    if ( _nextStartField > 0 )
    {
     if ( fieldLength > 0 )
     {
      field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
      _nextStartField = (short)( _nextStartField + fieldLength );
      if ( _nextStartField > _recordToSplit.Length )
      {
       _nextStartField = -1;
      }
     }
     else
     {
      // GetField(-1) reaches this branch and takes the rest of the record as VarPortion.
      field = _recordToSplit.Substring(_nextStartField - 1);
      _nextStartField = -1;
     }
    }
   }
   catch
   {
    _nextStartField = -1;
    return string.Empty;
   }
   return field;
  }

  ///<summary> Trim record to at least min. length. This is so that server can determine how to
  ///         handle the object when reading back and if needed update back to file </summary>
  private string GetRecord(short smallestLength)
  {
   string record = string.Empty;

   // The fixed part already pads to 10 characters, so this only matters if the widths change;
   // VarPortion makes the record longer and is never cut.
   if ( _recordToBuild.Length < smallestLength )
   {
    if ( smallestLength > 0 )
     record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
    else
     record = _recordToBuild;
   }
   else
   {
    record = _recordToBuild;
   }
   return record;
  }
  #endregion
  #endregion
 }
}
