using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>  /// Provides an object that abstracts the ZALVERO CIVCONT Message Type.  Access to the objects fields is accomplished via typed properties.  The declared fields are fixed length strings.
  ///
  /// It is recommended that client code does not call the GetField and AddToRecord methods directly.
  /// </summary>
  [System.Serializable()]
  public class CIVCont : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
  { 

    /// <summary>
    /// The fixed part adds up to 360. Filler starts at 215 and is 145 long, and VarPortion begins
    /// right after it at 360. A built record is 360 characters plus the length of VarPortion, and
    /// GetRecord never cuts it.
    /// </summary>
    private short _fixedRecordLength = 360;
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
      // The round trip reads every fixed field back padded and runs each setter again under the
      // new mode. VarPortion passes through unchanged, neither trimmed nor padded. Leading blanks
      // that trimming removed are not restored when trimming is turned off again, because padding
      // only adds on the right.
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
      // Numbers outside 0 to 15 return an empty name. VarPortion must stay the last ordinal. The
      // parser gives it everything after the fields before it, and the builder appends it
      // unpadded, so a field placed after it could not be located.
      switch (fieldNumber) {
      case 0:
          return "CaseNumber";
      case 1:
          return "CaseType";
      case 2:
          return "SSN";
      case 3:
          return "InfoType";
      case 4:
          return "ContactInfo";
      case 5:
          return "PhoneExt";
      case 6:
          return "ModifiedDate";
      case 7:
          return "ModifiedTime";
      case 8:
          return "ModifiedID";
      case 9:
          return "CreatedDate";
      case 10:
          return "CreatedTime";
      case 11:
          return "CreatedID";
      case 12:
          return "PrimaryIndicator";
      case 13:
          return "ContactID";
      case 14:
          return "Filler";
      case 15:
          return "VarPortion";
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
      case "CaseNumber":
          return 0;
      case "CaseType":
          return 1;
      case "SSN":
          return 2;
      case "InfoType":
          return 3;
      case "ContactInfo":
          return 4;
      case "PhoneExt":
          return 5;
      case "ModifiedDate":
          return 6;
      case "ModifiedTime":
          return 7;
      case "ModifiedID":
          return 8;
      case "CreatedDate":
          return 9;
      case "CreatedTime":
          return 10;
      case "CreatedID":
          return 11;
      case "PrimaryIndicator":
          return 12;
      case "ContactID":
          return 13;
      case "Filler":
          return 14;
      case "VarPortion":
          return 15;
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
      // ordinal order, so each start must equal the sum of the lengths before it, for example 20 +
      // 2 = 22 for SSN. VarPortion's 360 equals tFixedRecLen. An unknown number returns 0, the
      // same as field 0.
      switch (fieldNumber) {
      case 0:
          return 0;
      case 1:
          return 20;
      case 2:
          return 22;
      case 3:
          return 33;
      case 4:
          return 38;
      case 5:
          return 138;
      case 6:
          return 144;
      case 7:
          return 152;
      case 8:
          return 156;
      case 9:
          return 163;
      case 10:
          return 171;
      case 11:
          return 175;
      case 12:
          return 182;
      case 13:
          return 183;
      case 14:
          return 215;
      case 15:
          return 360;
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
      // The 16024 for VarPortion is used in neither direction by tRecBuffer, and the VarPortion
      // setter does not enforce it. An unknown number returns 0, and a zero length handed to
      // GetField reads to the end of the record.
      switch (fieldNumber) {
      case 0:
          return 20;
      case 1:
          return 2;
      case 2:
          return 11;
      case 3:
          return 5;
      case 4:
          return 100;
      case 5:
          return 6;
      case 6:
          return 8;
      case 7:
          return 4;
      case 8:
          return 7;
      case 9:
          return 8;
      case 10:
          return 4;
      case 11:
          return 7;
      case 12:
          return 1;
      case 13:
          return 32;
      case 14:
          return 145;
      case 15:
          return 16024;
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
          return CaseNumber;
      case 1:
          return CaseType;
      case 2:
          return SSN;
      case 3:
          return InfoType;
      case 4:
          return ContactInfo;
      case 5:
          return PhoneExt;
      case 6:
          return ModifiedDate;
      case 7:
          return ModifiedTime;
      case 8:
          return ModifiedID;
      case 9:
          return CreatedDate;
      case 10:
          return CreatedTime;
      case 11:
          return CreatedID;
      case 12:
          return PrimaryIndicator;
      case 13:
          return ContactID;
      case 14:
          return Filler;
      case 15:
          return VarPortion;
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
      // Numbers outside 0 to 15 are ignored. A null value throws in every fixed-length setter.
      // VarPortion stores null as given, and the builder then appends it as nothing.
      switch (fieldNumber) {
      case 0:
          this.CaseNumber = fieldValue;
          break;
      case 1:
          this.CaseType = fieldValue;
          break;
      case 2:
          this.SSN = fieldValue;
          break;
      case 3:
          this.InfoType = fieldValue;
          break;
      case 4:
          this.ContactInfo = fieldValue;
          break;
      case 5:
          this.PhoneExt = fieldValue;
          break;
      case 6:
          this.ModifiedDate = fieldValue;
          break;
      case 7:
          this.ModifiedTime = fieldValue;
          break;
      case 8:
          this.ModifiedID = fieldValue;
          break;
      case 9:
          this.CreatedDate = fieldValue;
          break;
      case 10:
          this.CreatedTime = fieldValue;
          break;
      case 11:
          this.CreatedID = fieldValue;
          break;
      case 12:
          this.PrimaryIndicator = fieldValue;
          break;
      case 13:
          this.ContactID = fieldValue;
          break;
      case 14:
          this.Filler = fieldValue;
          break;
      case 15:
          this.VarPortion = fieldValue;
          break;
      }
    }

    /// <summary>
    /// The loops in tRecBuffer and tClearRec run from 0 to this count minus one, so it must equal
    /// the number of cases in the switch tables.
    /// </summary>
    private int _fieldCount = 16;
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
      // Each fixed value is already no longer than its field, so padding it to the field length
      // makes every piece exactly that long. Passing -1 makes AddToRecord append each piece as
      // given.
      string rec = string.Empty;
      // _recordToBuild will contain the concatenation of the
      // fields in a fixed length format.
      this.PrepAddToRecord();
      short i = 0;
      for (i = 0; i < this.tFieldCount; i++) {
        // The branch is chosen by the field's name. If VarPortion were renamed in tFieldName, it
        // would be padded to 16024 characters here. The setter would then read it as exactly 16024
        // characters, which comes back empty on any shorter record.
        if ((this.tFieldName(i) != "VarPortion")) {
          this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
        } else if ((this.tFieldName(i) == "VarPortion")) {
          // VarPortion goes in as stored, trailing blanks included, with nothing limiting its
          // length.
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
          // Fields are cut in order from the front of the value. With 300 characters, Filler needs
          // positions 215 to 359 and fails, so Filler and VarPortion come back empty. With exactly
          // 360 characters, reading stops after Filler and VarPortion is empty. Anything past 360
          // goes whole into VarPortion, so no characters are dropped.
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
      // Fixed fields become blanks of their length when AutoTrimFields is off, or empty when it is
      // on. VarPortion becomes empty either way.
      short i = 0;
      for (i = 0; i < this.tFieldCount; i++) {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Clones from another CIVCont record
    /// </summary>
    /// <param name="sourceRecObj">The CIVCont object to clone from.</param>
    public void tClone(object sourceRecObj)
    {
      // Only the simple type name is compared. A null source, another type, or any failure while
      // reading the source leaves this record cleared, not unchanged. The copy passes through the
      // source's tRecBuffer, so fixed fields are stored under this object's AutoTrimFields
      // setting.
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
    /// is used up, and every later GetField returns an empty string. After the fixed fields it
    /// reaches at most 361, which fits a short.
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
            // field is lost whole. The catch returns an empty string and stops all later reads,
            // VarPortion included.
            rtn = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // Landing exactly on the end also stops reading. With a 360-character record, Filler
            // begins at 216, and 216 + 145 = 361, which is past 360.
            if ((_nextStartField > _recordToSplit.Length)) {
              _nextStartField = -1;
            }
          } else {
            // Any length of zero or less takes everything that remains. This is how VarPortion
            // receives the rest of the record.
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
      // With VarPortion set, the build is longer than 360 and is returned untouched. With
      // VarPortion empty, the build is exactly 360, so the padding changes nothing.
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
    /// until it is set. tRecBuffer still pads the fixed fields.
    /// </summary>
    private string _caseNumber = string.Empty;
    /// <summary>
    /// Gets or sets the CaseNumber field. This is a (20 char) string.
    /// </summary>
    /// <value>Sets the CaseNumber field.</value>
    /// <returns>The CaseNumber field.</returns>
    public string CaseNumber
    {   
        get { return this._caseNumber;}
        // A value longer than 20 is cut to its first 20 characters and stored without trimming,
        // even when AutoTrimFields is on. A null value throws on value.Length. Every fixed-length
        // property below follows the same rule with its own length.
        set { 
	      // First check the length...
	      if ((value.Length > 20)) {
          this._caseNumber = value.Substring(0, 20);
          return;
	      }
	      // Autotrim?
	        this._caseNumber = GetAutoTrimmedField(value, 20);
      }
    }
 
    private string _caseType = string.Empty;
    /// <summary>
    /// Gets or sets the CaseType field. This is a (2 char) string.
    /// </summary>
    /// <value>Sets the CaseType field.</value>
    /// <returns>The CaseType field.</returns>
    public string CaseType
    {   
        get { return this._caseType;}
        set { 
	      // First check the length...
	      if ((value.Length > 2)) {
          this._caseType = value.Substring(0, 2);
          return;
	      }
	      // Autotrim?
	        this._caseType = GetAutoTrimmedField(value, 2);
      }
    }
 
    private string _sSN = string.Empty;
    /// <summary>
    /// Gets or sets the SSN field. This is a (11 char) string.
    /// </summary>
    /// <value>Sets the SSN field.</value>
    /// <returns>The SSN field.</returns>
    public string SSN
    {   
        get { return this._sSN;}
        set { 
	      // First check the length...
	      if ((value.Length > 11)) {
          this._sSN = value.Substring(0, 11);
          return;
	      }
	      // Autotrim?
	        this._sSN = GetAutoTrimmedField(value, 11);
      }
    }
 
    private string _infoType = string.Empty;
    /// <summary>
    /// Gets or sets the InfoType field. This is a (5 char) string.
    /// </summary>
    /// <value>Sets the InfoType field.</value>
    /// <returns>The InfoType field.</returns>
    public string InfoType
    {   
        get { return this._infoType;}
        set { 
	      // First check the length...
	      if ((value.Length > 5)) {
          this._infoType = value.Substring(0, 5);
          return;
	      }
	      // Autotrim?
	        this._infoType = GetAutoTrimmedField(value, 5);
      }
    }
 
    private string _contactInfo = string.Empty;
    /// <summary>
    /// Gets or sets the ContactInfo field. This is a (100 char) string.
    /// </summary>
    /// <value>Sets the ContactInfo field.</value>
    /// <returns>The ContactInfo field.</returns>
    public string ContactInfo
    {   
        get { return this._contactInfo;}
        set { 
	      // First check the length...
	      if ((value.Length > 100)) {
          this._contactInfo = value.Substring(0, 100);
          return;
	      }
	      // Autotrim?
	        this._contactInfo = GetAutoTrimmedField(value, 100);
      }
    }
 
    private string _phoneExt = string.Empty;
    /// <summary>
    /// Gets or sets the PhoneExt field. This is a (6 char) string.
    /// </summary>
    /// <value>Sets the PhoneExt field.</value>
    /// <returns>The PhoneExt field.</returns>
    public string PhoneExt
    {   
        get { return this._phoneExt;}
        set { 
	      // First check the length...
	      if ((value.Length > 6)) {
          this._phoneExt = value.Substring(0, 6);
          return;
	      }
	      // Autotrim?
	        this._phoneExt = GetAutoTrimmedField(value, 6);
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
 
    private string _createdDate = string.Empty;
    /// <summary>
    /// Gets or sets the CreatedDate field. This is a (8 char) string.
    /// </summary>
    /// <value>Sets the CreatedDate field.</value>
    /// <returns>The CreatedDate field.</returns>
    public string CreatedDate
    {   
        get { return this._createdDate;}
        set { 
	      // First check the length...
	      if ((value.Length > 8)) {
          this._createdDate = value.Substring(0, 8);
          return;
	      }
	      // Autotrim?
	        this._createdDate = GetAutoTrimmedField(value, 8);
      }
    }
 
    private string _createdTime = string.Empty;
    /// <summary>
    /// Gets or sets the CreatedTime field. This is a (4 char) string.
    /// </summary>
    /// <value>Sets the CreatedTime field.</value>
    /// <returns>The CreatedTime field.</returns>
    public string CreatedTime
    {   
        get { return this._createdTime;}
        set { 
	      // First check the length...
	      if ((value.Length > 4)) {
          this._createdTime = value.Substring(0, 4);
          return;
	      }
	      // Autotrim?
	        this._createdTime = GetAutoTrimmedField(value, 4);
      }
    }
 
    private string _createdID = string.Empty;
    /// <summary>
    /// Gets or sets the CreatedID field. This is a (7 char) string.
    /// </summary>
    /// <value>Sets the CreatedID field.</value>
    /// <returns>The CreatedID field.</returns>
    public string CreatedID
    {   
        get { return this._createdID;}
        set { 
	      // First check the length...
	      if ((value.Length > 7)) {
          this._createdID = value.Substring(0, 7);
          return;
	      }
	      // Autotrim?
	        this._createdID = GetAutoTrimmedField(value, 7);
      }
    }
 
    private string _primaryIndicator = string.Empty;
    /// <summary>
    /// Gets or sets the PrimaryIndicator field. This is a (1 char) string.
    /// </summary>
    /// <value>Sets the PrimaryIndicator field.</value>
    /// <returns>The PrimaryIndicator field.</returns>
    public string PrimaryIndicator
    {   
        get { return this._primaryIndicator;}
        set { 
	      // First check the length...
	      if ((value.Length > 1)) {
          this._primaryIndicator = value.Substring(0, 1);
          return;
	      }
	      // Autotrim?
	        this._primaryIndicator = GetAutoTrimmedField(value, 1);
      }
    }
 
    private string _contactID = string.Empty;
    /// <summary>
    /// Gets or sets the ContactID field. This is a (32 char) string.
    /// </summary>
    /// <value>Sets the ContactID field.</value>
    /// <returns>The ContactID field.</returns>
    public string ContactID
    {   
        get { return this._contactID;}
        set { 
	      // First check the length...
	      if ((value.Length > 32)) {
          this._contactID = value.Substring(0, 32);
          return;
	      }
	      // Autotrim?
	        this._contactID = GetAutoTrimmedField(value, 32);
      }
    }
 
    private string _filler = string.Empty;
    /// <summary>
    /// Gets or sets the Filler field. This is a (145 char) string.
    /// </summary>
    /// <value>Sets the Filler field.</value>
    /// <returns>The Filler field.</returns>
    public string Filler
    {   
        get { return this._filler;}
        set { 
	      // First check the length...
	      if ((value.Length > 145)) {
          this._filler = value.Substring(0, 145);
          return;
	      }
	      // Autotrim?
	        this._filler = GetAutoTrimmedField(value, 145);
      }
    }
 
    private string _varPortion = string.Empty;
    /// <summary>
    /// Gets or sets the VarPortion field. This is a (16024 char) string.
    /// </summary>
    /// <value>Sets the VarPortion field.</value>
    /// <returns>The VarPortion field.</returns>
    public string VarPortion
    {   
        get { return this._varPortion;}
        set { 
	      // The value is stored as given: no length cap, no trim or pad, and null is accepted.
	      this._varPortion = value;
      }
    }
    #endregion
  }
}
