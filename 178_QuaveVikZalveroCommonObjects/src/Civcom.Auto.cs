using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>  /// Provides an object that abstracts the ZALVERO CIVCOM Message Type.  Access to the objects fields is accomplished via typed properties.  The declared fields are fixed length strings.
  ///
  /// It is recommended that client code does not call the GetField and AddToRecord methods directly.
  /// </summary>
  [System.Serializable()]
  public class Civcom : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
  { 

    /// <summary>
    /// The field lengths add up to this value. Filler starts at 166 and is 47 long, and 166 + 47 =
    /// 213. GetRecord pads a shorter build up to this length but never cuts a longer one.
    /// </summary>
    private short _fixedRecordLength = 213;
    /// <summary>
    /// Gets the static fixed record length for this class.
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    public short tFixedRecLen
    { get { return _fixedRecordLength; } }

    #region "Object Member Variables"
    #endregion

    #region "Objects"

#endregion   

    #region "El-deepo-obgecto"
    /// <summary>
    /// No other member reads this flag, so the properties and tRecBuffer keep working after
    /// Dispose. The flag only makes a repeat call do nothing more.
    /// </summary>
    private bool _disposed = false;
        
    //Implement IDisposable.
    // Do not make this method virtual.
    // A derived class should not be able 
    // to override this method.
    /// <summary>      /// Implements IDisposable support
      /// </summary>
      /// <remarks></remarks>
  public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) marks the object as disposed.
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    #endregion "El-deepo-obgecto"

    #region "STANDARD ACCESSORS"
    private bool _autoTrimFields;
    /// <summary>    /// Gets or sets a value indicating whether to trim leading and trailing blanks from the data fields.  When this property is set to false, data values are right-padded with blank characters so that the total length of the data value returned is equal to the field length declared in the record layout.  The default setting is false.
    /// </summary>
    /// <value></value>
  /// <returns></returns>
    public bool AutoTrimFields
    {   get { return _autoTrimFields; }
      // The round trip reads every field back padded and runs each setter again under the new
      // mode. Leading blanks that trimming removed are not restored: an Amount of "  12.5" is
      // stored as "12.5" and comes back as "12.5  " once trimming is off. On a new object with
      // trimming off, it also turns the empty defaults into blanks of each field's length.
      set
      {     _autoTrimFields = value;
        // This call is required to autotrim an existing record.
        tRecBuffer = tRecBuffer;
      }
    }

    /// <summary>
    /// Returns the name of the field at a specified ordinal position.
    /// </summary>
    /// <param name="fieldNumber">
    /// The ordinal position of the desired field.
    /// </param>
    /// <returns>
    /// The fieldname at the specified ordinal position.
    /// </returns>
    public string tFieldName(short fieldNumber)
    {
      // Numbers outside 0 to 9 return an empty name. These ordinals must agree with tFieldByName,
      // tFieldLength, tGetFieldValue and tSetFieldValue, because tRecBuffer walks the fields in
      // ordinal order.
      switch (fieldNumber) {
      case 0:
          return "CivilNum";
      case 1:
          return "ID";
      case 2:
          return "Amount";
      case 3:
          return "Comments";
      case 4:
          return "ModifiedID";
      case 5:
          return "ModifiedDate";
      case 6:
          return "ModifiedTime";
      case 7:
          return "PreviousAmount";
      case 8:
          return "PreviousDate";
      case 9:
          return "Filler";
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns the ordinal position of a field as specified by its field name.
    /// </summary>
    /// <param name="fieldName">
    /// The name of the desired field
    /// </param>
    /// <returns>
    /// The ordinal position of the field 
    /// </returns>
    public short tFieldByName(string fieldName)
    {
      // The match is case-sensitive. An unknown or null name returns -1.
      switch (fieldName) {
      case "CivilNum":
          return 0;
      case "ID":
          return 1;
      case "Amount":
          return 2;
      case "Comments":
          return 3;
      case "ModifiedID":
          return 4;
      case "ModifiedDate":
          return 5;
      case "ModifiedTime":
          return 6;
      case "PreviousAmount":
          return 7;
      case "PreviousDate":
          return 8;
      case "Filler":
          return 9;
      }
      return -1;
    }

    /// <summary>
    /// Returns the start position of a field as specified by the fieldNumber.  (First field in the record is position 0.)
    /// </summary>
    /// <param name="fieldNumber">
    /// The ordinal position of the desired field
    /// </param>
    /// <returns>
    /// The start position of the desired field
    /// </returns>
    public short tFieldStartPosition(short fieldNumber)
    {
      // tRecBuffer never reads these offsets. It places fields by adding up tFieldLength in
      // ordinal order, so each start here must equal the sum of the lengths before it, for example
      // 20 + 7 = 27 for Amount. An unknown number returns 0, the same as field 0.
      switch (fieldNumber) {
      case 0:
          return 0;
      case 1:
          return 20;
      case 2:
          return 27;
      case 3:
          return 33;
      case 4:
          return 133;
      case 5:
          return 140;
      case 6:
          return 148;
      case 7:
          return 152;
      case 8:
          return 158;
      case 9:
          return 166;
      }
      return 0;
    }

    /// <summary>
    /// Returns the length of a field as specified by the fieldNumber (First field
    /// position is 0)
    /// </summary>
    /// <param name="fieldNumber">The ordinal position of the desired field</param>
    /// <returns>The length of the desired field</returns>
    public short tFieldLength(short fieldNumber)
    {
      // An unknown number returns 0. A zero length handed to GetField reads to the end of the
      // record, not zero characters.
      switch (fieldNumber) {
      case 0:
          return 20;
      case 1:
          return 7;
      case 2:
          return 6;
      case 3:
          return 100;
      case 4:
          return 7;
      case 5:
          return 8;
      case 6:
          return 4;
      case 7:
          return 6;
      case 8:
          return 8;
      case 9:
          return 47;
      }
      return 0;
    }

    /// <summary>
    /// Returns the value of a field as specified by the fieldNumber (The first field
    /// in the record is number 0.)
    /// </summary>
    /// <param name="fieldNumber">The ordinal position of the desired field.</param>
    /// <returns>The value of the desired field</returns>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber) {
      case 0:
          return CivilNum;
      case 1:
          return ID;
      case 2:
          return Amount;
      case 3:
          return Comments;
      case 4:
          return ModifiedID;
      case 5:
          return ModifiedDate;
      case 6:
          return ModifiedTime;
      case 7:
          return PreviousAmount;
      case 8:
          return PreviousDate;
      case 9:
          return Filler;
      }
      return string.Empty;
    }

    /// <summary>
    /// Used to set the value of a field as specified by the fieldNumber
    /// </summary>
    /// <param name="fieldNumber">The ordinal number of the desired field.</param>
    /// <param name="fieldValue">The value that the desired field will be set to.
    /// </param>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Numbers outside 0 to 9 are ignored. A null value throws in the property setter when it
      // reads value.Length.
      switch (fieldNumber) {
      case 0:
          this.CivilNum = fieldValue;
          break;
      case 1:
          this.ID = fieldValue;
          break;
      case 2:
          this.Amount = fieldValue;
          break;
      case 3:
          this.Comments = fieldValue;
          break;
      case 4:
          this.ModifiedID = fieldValue;
          break;
      case 5:
          this.ModifiedDate = fieldValue;
          break;
      case 6:
          this.ModifiedTime = fieldValue;
          break;
      case 7:
          this.PreviousAmount = fieldValue;
          break;
      case 8:
          this.PreviousDate = fieldValue;
          break;
      case 9:
          this.Filler = fieldValue;
          break;
      }
    }

    /// <summary>
    /// The loops in tRecBuffer and tClearRec run from 0 to this count minus one, so it must equal
    /// the number of cases in the switch tables.
    /// </summary>
    private int _fieldCount = 10;
    /// <summary>
    /// Gets the count of fields contained in this class.
    /// </summary>
    public int tFieldCount
    { get { return _fieldCount; } }

    private string _recordToBuild;
    private string _recordToSplit;
    /// <summary>    /// Gets or sets the entire record (as a concatenated fixed length string for the record).
      /// </summary>
    /// <remarks>
    /// When the record is retrieved, the fields are returned concatenated together and right padded, exactly as specified in the record layout.  When the record is set using this property, the fields are extracted from the string-- client code need not concatenate the fields together before putting the record.  The client code is responsible for ensuring that the length of the string is accurate, however.
    /// </remarks>
  /// <value></value>
  /// <returns></returns>
    public string tRecBuffer
    { get { 
      // Each stored value is already no longer than its field, so padding it to the field length
      // makes every piece exactly that long, even when trimmed values are stored. Passing -1 makes
      // AddToRecord append each piece as given.
      string rec = string.Empty;
      // _recordToBuild will contain the concatenation of the
      // fields in a fixed length format.
      this.PrepAddToRecord();
      short i = 0;
      for (i = 0; i < this.tFieldCount; i++) {
        // No field in this layout is named VarPortion, so every field takes the padded branch and
        // the built record is always exactly 213 characters.
        if ((this.tFieldName(i) != "VarPortion")) {
          this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
        } else if ((this.tFieldName(i) == "VarPortion")) {
          this.AddToRecord(this.tGetFieldValue(i), -1);
        }
      }
      rec = this.GetRecord(this.tFixedRecLen);
      return rec;
    } set {
      // _recordToSplit will contain the concatenation of the
      // fields in a fixed length format.
      this.PrepGetField(value);
      short i = 0;
      for (i = 0; i < this.tFieldCount; i++) {
        if ((this.tFieldName(i) != "VarPortion")) {
          // Fields are cut in order from the front of the value. A value shorter than 213 loses
          // the field it runs into and every field after it. With 30 characters, CivilNum and ID
          // are read, but Amount needs positions 27 to 32 and fails, so Amount through Filler come
          // back empty, or blank when AutoTrimFields is off. Characters past 213 are ignored, and
          // a null or empty value clears every field this way.
          this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
        } else if ((this.tFieldName(i) == "VarPortion")) {
          this.tSetFieldValue(i, this.GetField(-1));
        }
      }
    } }

    /// <summary>
    /// Clears all fields in this class.
    /// </summary>
    public void tClearRec()
    {
      // Each setter turns the empty string into blanks of the field's length when AutoTrimFields
      // is off, and leaves it empty when it is on.
      short i = 0;
      for (i = 0; i < this.tFieldCount; i++) {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Clones from another Civcom record
    /// </summary>
    /// <param name="sourceRecObj">The Civcom object to clone from.</param>
    public void tClone(object sourceRecObj)
    {
      // Only the simple type name is compared. A null source, another type, or any failure while
      // reading the source leaves this record cleared, not unchanged. The copy passes through the
      // source's padded tRecBuffer, so fields are stored under this object's AutoTrimFields
      // setting, not the source's.
      try {
        if ((sourceRecObj != null)) {
          if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
            tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
          } else {
            tRecBuffer = string.Empty;
          }
        } else {
          tRecBuffer = string.Empty;
        }
      } catch (Exception) {
        tRecBuffer = string.Empty;
      }
    }

    /// <summary>
    /// Trim removes blanks on both sides, while padding only adds them on the right. A value stored
    /// with trimming on can therefore be shorter than its field.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (_autoTrimFields) {
        return fieldValue.Trim();
      } else {
        return fieldValue.PadRight(fieldLength);
      }
    }

    private void PrepAddToRecord()
    {
      // Clear the internal record to built variable.
      _recordToBuild = string.Empty;
    }

    /// <summary>    /// Adds a field to the internal record to build.  You must call PrepAddToRecord before you begin to use AddToRecord, you must add the fields in the appropriate order, and you must pass the length of the field or pass -1 for the fieldLength if you don't know the length.
      /// </summary>
    /// <param name="field">The string value of the field to add</param>
    /// <param name="fieldLength">The length of the field or -1 if unknown.</param>
    /// <remarks></remarks>
    private void AddToRecord(string field, short fieldLength)
    {
      if ((fieldLength > 0)) {
        _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
      } else {
        _recordToBuild = (_recordToBuild + field);
      }
    }

    /// <summary>
    /// This is the one-based position of the next character to read. A value of -1 means the record
    /// is used up, and every later GetField returns an empty string.
    /// </summary>
    private short _nextStartField;
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>    /// Gets a sequential field from the internal record cache.  You must call PrepGetField before you can call GetField.
      /// </summary>
    /// <param name="fieldLength"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    private string GetField(short fieldLength)
    {
      string rtn = string.Empty;
      try {
        if ((_nextStartField > 0)) {
          if ((fieldLength > 0)) {
            // Substring throws when fewer than fieldLength characters remain, so a partly present
            // field is lost whole rather than cut short. The catch returns an empty string and
            // stops all later reads.
            rtn = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // Landing exactly on the end also stops reading. With a 213-character record, Filler
            // begins at 167, and 167 + 47 = 214, which is past 213.
            if ((_nextStartField > _recordToSplit.Length)) {
              _nextStartField = -1;
            }
          } else {
            // Any length of zero or less takes everything that remains.
            rtn = _recordToSplit.Substring((_nextStartField - 1));
            _nextStartField = -1;
          }
        }
      } catch (Exception) {
        _nextStartField = -1;
        return string.Empty;
      }
      return rtn;
    }

    /// <summary>    /// Gets the built record and assures that it is at least as long as the smallest possible length.
      /// </summary>
    /// <param name="smallestLength"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    private string GetRecord(short smallestLength)
    {
      string rtn = string.Empty;
      // A build that is already long enough is returned as is and never cut to smallestLength.
      // When the build is shorter, PadRight already yields exactly smallestLength characters, so
      // the Substring changes nothing.
      if ((_recordToBuild.Length < smallestLength)) {
        if ((smallestLength > 0)) {
          rtn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        } else {
          rtn = _recordToBuild;
        }
      } else {
        rtn = _recordToBuild;
      }
      return rtn;
    }
    #endregion

    #region "LAYOUT SPECIFIC ACCESSORS"
    /// <summary>
    /// Fields start as empty strings, not blanks, so a fresh object returns "" from each property
    /// until it is set. tRecBuffer still pads them to 213.
    /// </summary>
    private string _civilNum = string.Empty;
    /// <summary>
    /// Gets or sets the CivilNum field. This is a (20 char) string.
    /// </summary>
    /// <value>Sets the CivilNum field.</value>
    /// <returns>The CivilNum field.</returns>
    public string CivilNum
    {   
        get { return this._civilNum;}
        // A value longer than 20 is cut to its first 20 characters and stored without trimming,
        // even when AutoTrimFields is on, so a leading blank survives. A null value throws on
        // value.Length. Every property below follows the same rule with its own length.
        set { 
	      // First check the length...
	      if ((value.Length > 20)) {
          this._civilNum = value.Substring(0, 20);
          return;
	      }
	      // Autotrim?
	        this._civilNum = GetAutoTrimmedField(value, 20);
      }
    }
 
    private string _iD = string.Empty;
    /// <summary>
    /// Gets or sets the ID field. This is a (7 char) string.
    /// </summary>
    /// <value>Sets the ID field.</value>
    /// <returns>The ID field.</returns>
    public string ID
    {   
        get { return this._iD;}
        set { 
	      // First check the length...
	      if ((value.Length > 7)) {
          this._iD = value.Substring(0, 7);
          return;
	      }
	      // Autotrim?
	        this._iD = GetAutoTrimmedField(value, 7);
      }
    }
 
    private string _amount = string.Empty;
    /// <summary>
    /// Gets or sets the Amount field. This is a (6 char) string.
    /// </summary>
    /// <value>Sets the Amount field.</value>
    /// <returns>The Amount field.</returns>
    public string Amount
    {   
        get { return this._amount;}
        set { 
	      // First check the length...
	      if ((value.Length > 6)) {
          this._amount = value.Substring(0, 6);
          return;
	      }
	      // Autotrim?
	        this._amount = GetAutoTrimmedField(value, 6);
      }
    }
 
    private string _comments = string.Empty;
    /// <summary>
    /// Gets or sets the Comments field. This is a (100 char) string.
    /// </summary>
    /// <value>Sets the Comments field.</value>
    /// <returns>The Comments field.</returns>
    public string Comments
    {   
        get { return this._comments;}
        set { 
	      // First check the length...
	      if ((value.Length > 100)) {
          this._comments = value.Substring(0, 100);
          return;
	      }
	      // Autotrim?
	        this._comments = GetAutoTrimmedField(value, 100);
      }
    }
 
    private string _modifiedID = string.Empty;
    /// <summary>
    /// Gets or sets the ModifiedID field. This is a (7 char) string.
    /// </summary>
    /// <value>Sets the ModifiedID field.</value>
    /// <returns>The ModifiedID field.</returns>
    public string ModifiedID
    {   
        get { return this._modifiedID;}
        set { 
	      // First check the length...
	      if ((value.Length > 7)) {
          this._modifiedID = value.Substring(0, 7);
          return;
	      }
	      // Autotrim?
	        this._modifiedID = GetAutoTrimmedField(value, 7);
      }
    }
 
    private string _modifiedDate = string.Empty;
    /// <summary>
    /// Gets or sets the ModifiedDate field. This is a (8 char) string.
    /// </summary>
    /// <value>Sets the ModifiedDate field.</value>
    /// <returns>The ModifiedDate field.</returns>
    public string ModifiedDate
    {   
        get { return this._modifiedDate;}
        set { 
	      // First check the length...
	      if ((value.Length > 8)) {
          this._modifiedDate = value.Substring(0, 8);
          return;
	      }
	      // Autotrim?
	        this._modifiedDate = GetAutoTrimmedField(value, 8);
      }
    }
 
    private string _modifiedTime = string.Empty;
    /// <summary>
    /// Gets or sets the ModifiedTime field. This is a (4 char) string.
    /// </summary>
    /// <value>Sets the ModifiedTime field.</value>
    /// <returns>The ModifiedTime field.</returns>
    public string ModifiedTime
    {   
        get { return this._modifiedTime;}
        set { 
	      // First check the length...
	      if ((value.Length > 4)) {
          this._modifiedTime = value.Substring(0, 4);
          return;
	      }
	      // Autotrim?
	        this._modifiedTime = GetAutoTrimmedField(value, 4);
      }
    }
 
    private string _previousAmount = string.Empty;
    /// <summary>
    /// Gets or sets the PreviousAmount field. This is a (6 char) string.
    /// </summary>
    /// <value>Sets the PreviousAmount field.</value>
    /// <returns>The PreviousAmount field.</returns>
    public string PreviousAmount
    {   
        get { return this._previousAmount;}
        set { 
	      // First check the length...
	      if ((value.Length > 6)) {
          this._previousAmount = value.Substring(0, 6);
          return;
	      }
	      // Autotrim?
	        this._previousAmount = GetAutoTrimmedField(value, 6);
      }
    }
 
    private string _previousDate = string.Empty;
    /// <summary>
    /// Gets or sets the PreviousDate field. This is a (8 char) string.
    /// </summary>
    /// <value>Sets the PreviousDate field.</value>
    /// <returns>The PreviousDate field.</returns>
    public string PreviousDate
    {   
        get { return this._previousDate;}
        set { 
	      // First check the length...
	      if ((value.Length > 8)) {
          this._previousDate = value.Substring(0, 8);
          return;
	      }
	      // Autotrim?
	        this._previousDate = GetAutoTrimmedField(value, 8);
      }
    }
 
    private string _filler = string.Empty;
    /// <summary>
    /// Gets or sets the Filler field. This is a (47 char) string.
    /// </summary>
    /// <value>Sets the Filler field.</value>
    /// <returns>The Filler field.</returns>
    public string Filler
    {   
        get { return this._filler;}
        set { 
	      // First check the length...
	      if ((value.Length > 47)) {
          this._filler = value.Substring(0, 47);
          return;
	      }
	      // Autotrim?
	        this._filler = GetAutoTrimmedField(value, 47);
      }
    }
    #endregion
  }
}
