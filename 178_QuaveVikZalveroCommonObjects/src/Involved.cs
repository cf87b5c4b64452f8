#pragma warning disable 1591

using System;
using ZalveroCommon = QuaveVik.Zalvero.Common;
using ZalveroCommonEnums = QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {

  /// <summary>
  /// The Involved class is used by the Involved series (Involved, Vehicle, and Property).  It
  /// defines the fields in the Involved record and allows managing them.
  /// </summary>
  ///
   [Serializable()]
    public class Involved :IDisposable, IZalveroCommonObject {
///
/// Field Elements of Involved Begin Here
///
    private bool _disposed;
    /// <summary>
    /// When false, stored fields are right-padded with spaces to their full width. When true, they
    /// are trimmed, and the buffer getter restores the width.
    /// </summary>
    private bool _autoTrimFields;
    // Define the fixed record length for this object.
    private short _fixedRecordLength = 992;

    // Define the number of defined fields in this object.
    private int _fieldCount = 25;

    // This structure locally defines all fields in this object.
    private string _incidentNum = String.Empty;
    private string _exposureNum = String.Empty;
    private string _seq = String.Empty;
    private string _personType = String.Empty;
    private string _lastName = String.Empty;
    private string _firstName = String.Empty;
    private string _middleName = String.Empty;
    private string _nameQual = String.Empty;
    private string _streetNum = String.Empty;
    private string _streetName = String.Empty;
    private string _streetSuf = String.Empty;
    private string _streetApt = String.Empty;
    private string _jur = String.Empty;
    private string _city = String.Empty;
    private string _state = String.Empty;
    private string _zip = String.Empty;
    private string _homePhone = String.Empty;
    private string _businessPhone = String.Empty;
    private string _sex = String.Empty;
    private string _age = String.Empty;
    private string _streetPreDir = String.Empty;
    private string _streetPostDir = String.Empty;
    private string _filler = String.Empty;
    private string _textLine = String.Empty;
    private string _varPortion = String.Empty;

    //Used for building and splitting the record buffer
    private string _recordToSplit;
    /// <summary>
    /// One-based position of the next unread character in _recordToSplit. It becomes -1 once the
    /// buffer is used up or a read fails, and after that every further GetField call returns an
    /// empty string.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Holds the record while the tRecBuffer getter assembles it. PrepAddToRecord resets it on
    /// every call.
    /// </summary>
    private string _recordToBuild;

    // End of Field Elements List

    //
    // End of Field Elements of Involved
    //


    /// <summary>
    /// Constructor for the Involved class.
    /// </summary>
    public Involved () {
    }

    //
    // Field Properties of Involved Begin Here
    //

    /// <summary>
    /// Gets or sets whether to automatically trim fields
    /// </summary>
    public bool AutoTrimFields {
      get { return _autoTrimFields;}
      set {
        // The flag must be stored before the round trip below, because the field setters read it
        // when the buffer is split again.
        _autoTrimFields = value;
        // Rebuilding the buffer and splitting it back runs every field through its setter under
        // the new mode. Turning trimming on strips the stored values, and turning it off pads them
        // back to full width. VarPortion is copied unchanged.
        tRecBuffer = tRecBuffer; //enforce field length specifications
      }
    }

    /// <summary>
    /// This field count specifies how many discrete fields the class contains.
    /// </summary>
    public int tFieldCount {
      get {
        // Return the number of defined fields in this object class.
        return _fieldCount;
      }
    }

    /// <summary>
    /// This field specifies the length of the fixed length data in the record buffer.
    /// </summary>
    public short tFixedRecLen {
      get {
        // Return the fixed length of the fixed length portion of the data in the record buffer.
        return _fixedRecordLength;
      }
    }

    /// <summary>
    /// Get or set the record buffer for this object.
    /// </summary>
    public string tRecBuffer {
      get {
        string recBufferHolder = String.Empty;

        // Ready the AddTOBuildBuffer routine
        PrepAddToRecord();

        // Iterate through this class to determine whether this field is fixed or 1D variable-length
        for (short fieldNumber=0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
          // VarPortion is recognised by name, not by tFieldLength. Fixed fields are padded to
          // their width here, so a trimmed value still fills its whole slot. The setters cap each
          // value at that width, so every field lands at the offset tFieldStartPosition gives.
          if (tFieldName(fieldNumber) != "VarPortion") {
            // The field is fixed length (not 1D variable-length) and can be safely stringed together to build a single record
            AddToRecord(tGetFieldValue(fieldNumber).PadRight(Convert.ToInt32(tFieldLength(fieldNumber))), Convert.ToInt16(-1));
          }
          else if(tFieldName(fieldNumber) == "VarPortion") {
            // VarPortion is appended with no padding, so the buffer is 992 characters plus the
            // VarPortion length.
            AddToRecord(tGetFieldValue(fieldNumber), Convert.ToInt16(-1));
          }
        }

        // Build the result
        // Obtain the record and ensure that the string is at least the FixedRecordLength long
        recBufferHolder =  GetRecord(this.tFixedRecLen);

        // Return the resultant TerminalRecBuffer that has been rebuilt from the individual fields, if any.
        return recBufferHolder;
      }
      // Fields are read strictly in order from the start of the value. A value that ends inside a
      // field leaves that field and all later ones empty, and a null value leaves every field
      // empty. Those empty values are then space-padded to their width by the setters unless
      // auto-trim is on.
      set {
        // Ready the GetField function
        PrepGetField(value);
        for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1;fieldNumber++) {
          if (tFieldName(fieldNumber) != "VarPortion") {
            // This field is fixed-length
            tSetFieldValue(fieldNumber, GetField(Convert.ToInt16(tFieldLength(fieldNumber))));
          }
          else if(tFieldName(fieldNumber) == "VarPortion") {
            // Use up the remainder of the record buffer
            tSetFieldValue(fieldNumber, GetField(-1));
          }
        }
      }
    }
    /// <summary>
    /// Each fixed-width property below follows the same rule. A longer value is cut to the field
    /// width without trimming, even when auto-trim is on. A shorter one is trimmed or space-padded
    /// by GetAutoTrimmedField. A null value throws at value.Length. Example: Seq given "12345"
    /// stores "123".
    /// </summary>
    public String IncidentNum {
      get { return _incidentNum; }
      set {
        if(value.Length > 20) {
          _incidentNum = value.Substring(0, 20);
        }
        else {
          _incidentNum = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    /// Primary Key
    /// </summary>
    public String ExposureNum {
      get { return _exposureNum; }
      set {
        if(value.Length > 2) {
          _exposureNum = value.Substring(0, 2);
        }
        else {
          _exposureNum = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    /// Primary Key
    /// </summary>
    public String Seq {
      get { return _seq; }
      set {
        if(value.Length > 3) {
          _seq = value.Substring(0, 3);
        }
        else {
          _seq = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    /// Primary Key
    /// </summary>
    public String PersonType {
      get { return _personType; }
      set {
        if(value.Length > 1) {
          _personType = value.Substring(0, 1);
        }
        else {
          _personType = GetAutoTrimmedField(value, 1);
        }
      }
    }
    public String LastName {
      get { return _lastName; }
      set {
        if(value.Length > 20) {
          _lastName = value.Substring(0, 20);
        }
        else {
          _lastName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    public String FirstName {
      get { return _firstName; }
      set {
        if(value.Length > 14) {
          _firstName = value.Substring(0, 14);
        }
        else {
          _firstName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    public String MiddleName {
      get { return _middleName; }
      set {
        if(value.Length > 14) {
          _middleName = value.Substring(0, 14);
        }
        else {
          _middleName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    public String NameQual {
      get { return _nameQual; }
      set {
        if(value.Length > 5) {
          _nameQual = value.Substring(0, 5);
        }
        else {
          _nameQual = GetAutoTrimmedField(value, 5);
        }
      }
    }
    public String StreetNum {
      get { return _streetNum; }
      set {
        if(value.Length > 6) {
          _streetNum = value.Substring(0, 6);
        }
        else {
          _streetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }
    public String StreetName {
      get { return _streetName; }
      set {
        if(value.Length > 25) {
          _streetName = value.Substring(0, 25);
        }
        else {
          _streetName = GetAutoTrimmedField(value, 25);
        }
      }
    }
    public String StreetSuf {
      get { return _streetSuf; }
      set {
        if(value.Length > 4) {
          _streetSuf = value.Substring(0, 4);
        }
        else {
          _streetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }
    public String StreetApt {
      get { return _streetApt; }
      set {
        if(value.Length > 5) {
          _streetApt = value.Substring(0, 5);
        }
        else {
          _streetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }
    public String Jur {
      get { return _jur; }
      set {
        if(value.Length > 3) {
          _jur = value.Substring(0, 3);
        }
        else {
          _jur = GetAutoTrimmedField(value, 3);
        }
      }
    }
    public String City {
      get { return _city; }
      set {
        if(value.Length > 25) {
          _city = value.Substring(0, 25);
        }
        else {
          _city = GetAutoTrimmedField(value, 25);
        }
      }
    }
    public String State {
      get { return _state; }
      set {
        if(value.Length > 2) {
          _state = value.Substring(0, 2);
        }
        else {
          _state = GetAutoTrimmedField(value, 2);
        }
      }
    }
    public String Zip {
      get { return _zip; }
      set {
        if(value.Length > 10) {
          _zip = value.Substring(0, 10);
        }
        else {
          _zip = GetAutoTrimmedField(value, 10);
        }
      }
    }
    public String HomePhone {
      get { return _homePhone; }
      set {
        if(value.Length > 14) {
          _homePhone = value.Substring(0, 14);
        }
        else {
          _homePhone = GetAutoTrimmedField(value, 14);
        }
      }
    }
    public String BusinessPhone {
      get { return _businessPhone; }
      set {
        if(value.Length > 14) {
          _businessPhone = value.Substring(0, 14);
        }
        else {
          _businessPhone = GetAutoTrimmedField(value, 14);
        }
      }
    }
    public String Sex {
      get { return _sex; }
      set {
        if(value.Length > 1) {
          _sex = value.Substring(0, 1);
        }
        else {
          _sex = GetAutoTrimmedField(value, 1);
        }
      }
    }
    public String Age {
      get { return _age; }
      set {
        if(value.Length > 4) {
          _age = value.Substring(0, 4);
        }
        else {
          _age = GetAutoTrimmedField(value, 4);
        }
      }
    }
    public String StreetPreDir {
      get { return _streetPreDir; }
      set {
        if(value.Length > 2) {
          _streetPreDir = value.Substring(0, 2);
        }
        else {
          _streetPreDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    public String StreetPostDir {
      get { return _streetPostDir; }
      set {
        if(value.Length > 2) {
          _streetPostDir = value.Substring(0, 2);
        }
        else {
          _streetPostDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    public String Filler {
      get { return _filler; }
      set {
        if(value.Length > 46) {
          _filler = value.Substring(0, 46);
        }
        else {
          _filler = GetAutoTrimmedField(value, 46);
        }
      }
    }
    public String TextLine {
      get { return _textLine; }
      set {
        if(value.Length > 750) {
          _textLine = value.Substring(0, 750);
        }
        else {
          _textLine = GetAutoTrimmedField(value, 750);
        }
      }
    }
    /// <summary>
    /// This field has no width cap and no trimming or padding. Whatever follows offset 992 in a
    /// buffer lands here.
    /// </summary>
    public String VarPortion  {
      get { return _varPortion; }
      set { _varPortion = value; }
    }
    // End of Field Properties of Involved

    //
    // Methods of Involved Begin Here
    //

    /// <summary>
    /// Dispose the Involved and recover the resources used.
    /// </summary>
    public void Dispose () {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    private void Dispose(bool disposing) {
      if (!this._disposed) {
        this._disposed = true;
      }
    }

    /// <summary>
    /// Retrieve the field name of a field.
    /// </summary>
    /// <param name="fieldNumber">This is the number of the field.</param>
    /// <returns>The name of the field specified</returns>
    public string tFieldName (short fieldNumber) {
      // Field numbers 0 to 24 follow buffer order. The same numbering must hold in tFieldByName,
      // tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue and _fieldCount. Any
      // other number returns an empty string.
      switch (fieldNumber) {
        case 0:
          return "IncidentNum";
        case 1:
          return "ExposureNum";
        case 2:
          return "Seq";
        case 3:
          return "PersonType";
        case 4:
          return "LastName";
        case 5:
          return "FirstName";
        case 6:
          return "MiddleName";
        case 7:
          return "NameQual";
        case 8:
          return "StreetNum";
        case 9:
          return "StreetName";
        case 10:
          return "StreetSuf";
        case 11:
          return "StreetApt";
        case 12:
          return "Jur";
        case 13:
          return "City";
        case 14:
          return "State";
        case 15:
          return "Zip";
        case 16:
          return "HomePhone";
        case 17:
          return "BusinessPhone";
        case 18:
          return "Sex";
        case 19:
          return "Age";
        case 20:
          return "StreetPreDir";
        case 21:
          return "StreetPostDir";
        case 22:
          return "Filler";
        case 23:
          return "TextLine";
        case 24:
          return "VarPortion";
        default:
          return String.Empty;
      }
    }

    /// <summary>
    /// Retrieve the field number of a field by name.
    /// </summary>
    /// <param name="fieldName">The name of the field.</param>
    /// <returns>The number of the field specified, -1 if the field is not found.</returns>
    public short tFieldByName (string fieldName) {

      // Matching is exact and case-sensitive. An unknown name or null returns -1.
      switch (fieldName) {
        case "IncidentNum":
          return 0;
        case "ExposureNum":
          return 1;
        case "Seq":
          return 2;
        case "PersonType":
          return 3;
        case "LastName":
          return 4;
        case "FirstName":
          return 5;
        case "MiddleName":
          return 6;
        case "NameQual":
          return 7;
        case "StreetNum":
          return 8;
        case "StreetName":
          return 9;
        case "StreetSuf":
          return 10;
        case "StreetApt":
          return 11;
        case "Jur":
          return 12;
        case "City":
          return 13;
        case "State":
          return 14;
        case "Zip":
          return 15;
        case "HomePhone":
          return 16;
        case "BusinessPhone":
          return 17;
        case "Sex":
          return 18;
        case "Age":
          return 19;
        case "StreetPreDir":
          return 20;
        case "StreetPostDir":
          return 21;
        case "Filler":
          return 22;
        case "TextLine":
          return 23;
        case "VarPortion":
          return 24;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Retrieve the start position of a field in the record buffer.
    /// </summary>
    /// <param name="fieldNumber">This is the number or the field.</param>
    /// <returns>The start position in the record buffer of the given field.</returns>
    public short tFieldStartPosition (short fieldNumber) {
      // These are zero-based offsets, each the previous start plus the previous length.
      // ExposureNum at 20 follows the 20-character IncidentNum, and VarPortion at 992 equals
      // tFixedRecLen. tRecBuffer does not read this table; it walks the fields by length, so
      // changing a length means shifting every later start here by hand.
      switch (fieldNumber) {
        case 0:
          return 0;
        case 1:
          return 20;
        case 2:
          return 22;
        case 3:
          return 25;
        case 4:
          return 26;
        case 5:
          return 46;
        case 6:
          return 60;
        case 7:
          return 74;
        case 8:
          return 79;
        case 9:
          return 85;
        case 10:
          return 110;
        case 11:
          return 114;
        case 12:
          return 119;
        case 13:
          return 122;
        case 14:
          return 147;
        case 15:
          return 149;
        case 16:
          return 159;
        case 17:
          return 173;
        case 18:
          return 187;
        case 19:
          return 188;
        case 20:
          return 192;
        case 21:
          return 194;
        case 22:
          return 196;
        case 23:
          return 242;
        case 24:
          return 992;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Retrieve the length of a field in characters.
    /// </summary>
    /// <param name="fieldNumber">This is the number of the field.</param>
    /// <returns>The length of the field.</returns>
    /// <remarks>If the length returned is Less than one, the field is variable length.</remarks>
    public short tFieldLength (short fieldNumber) {
      // The lengths of fields 0 to 23 add up to 992, the fixed record length. The buffer code
      // never reads the VarPortion length and passes -1 for that field instead.
      switch (fieldNumber) {
        case 0:
          return 20;
        case 1:
          return 2;
        case 2:
          return 3;
        case 3:
          return 1;
        case 4:
          return 20;
        case 5:
          return 14;
        case 6:
          return 14;
        case 7:
          return 5;
        case 8:
          return 6;
        case 9:
          return 25;
        case 10:
          return 4;
        case 11:
          return 5;
        case 12:
          return 3;
        case 13:
          return 25;
        case 14:
          return 2;
        case 15:
          return 10;
        case 16:
          return 14;
        case 17:
          return 14;
        case 18:
          return 1;
        case 19:
          return 4;
        case 20:
          return 2;
        case 21:
          return 2;
        case 22:
          return 46;
        case 23:
          return 750;
        case 24:
          // 992 plus 15392 gives 16384. The VarPortion property does not enforce this length.
          return 15392;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Get the value of a specified field.
    /// </summary>
    /// <param name="fieldNumber">The number of the field.</param>
    /// <returns>A string representing the value of the field speicifed.</returns>
    public string tGetFieldValue(short fieldNumber) {
      switch (fieldNumber) {
        case 0:
          return IncidentNum;
        case 1:
          return ExposureNum;
        case 2:
          return Seq;
        case 3:
          return PersonType;
        case 4:
          return LastName;
        case 5:
          return FirstName;
        case 6:
          return MiddleName;
        case 7:
          return NameQual;
        case 8:
          return StreetNum;
        case 9:
          return StreetName;
        case 10:
          return StreetSuf;
        case 11:
          return StreetApt;
        case 12:
          return Jur;
        case 13:
          return City;
        case 14:
          return State;
        case 15:
          return Zip;
        case 16:
          return HomePhone;
        case 17:
          return BusinessPhone;
        case 18:
          return Sex;
        case 19:
          return Age;
        case 20:
          return StreetPreDir;
        case 21:
          return StreetPostDir;
        case 22:
          return Filler;
        case 23:
          return TextLine;
        case 24:
          return VarPortion;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Set the value of a field in the object.
    /// </summary>
    /// <param name="fieldNumber">The number of the field.</param>
    /// <param name="fieldValue">The value of the field to be set.</param>
    public void tSetFieldValue(short fieldNumber, string fieldValue) {
      // Numbers outside 0 to 24 are ignored without error. A null value throws for every
      // fixed-width field, while VarPortion accepts it.
      switch (fieldNumber) {
        case 0:
          IncidentNum = fieldValue;
          break;
        case 1:
          ExposureNum = fieldValue;
          break;
        case 2:
          Seq = fieldValue;
          break;
        case 3:
          PersonType = fieldValue;
          break;
        case 4:
          LastName = fieldValue;
          break;
        case 5:
          FirstName = fieldValue;
          break;
        case 6:
          MiddleName = fieldValue;
          break;
        case 7:
          NameQual = fieldValue;
          break;
        case 8:
          StreetNum = fieldValue;
          break;
        case 9:
          StreetName = fieldValue;
          break;
        case 10:
          StreetSuf = fieldValue;
          break;
        case 11:
          StreetApt = fieldValue;
          break;
        case 12:
          Jur = fieldValue;
          break;
        case 13:
          City = fieldValue;
          break;
        case 14:
          State = fieldValue;
          break;
        case 15:
          Zip = fieldValue;
          break;
        case 16:
          HomePhone = fieldValue;
          break;
        case 17:
          BusinessPhone = fieldValue;
          break;
        case 18:
          Sex = fieldValue;
          break;
        case 19:
          Age = fieldValue;
          break;
        case 20:
          StreetPreDir = fieldValue;
          break;
        case 21:
          StreetPostDir = fieldValue;
          break;
        case 22:
          Filler = fieldValue;
          break;
        case 23:
          TextLine = fieldValue;
          break;
        case 24:
          VarPortion = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Clears the entire record buffer.
    /// </summary>
    public void tClearRec () {
      // Afterwards each fixed field holds spaces of its width, or an empty string when auto-trim
      // is on, and VarPortion is empty.
      for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++) {
        tSetFieldValue(fieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// Clone the values of a like record into this record.
    /// </summary>
    /// <param name="sourceRecObj"></param>
    public void tClone(object sourceRecObj) {
      // A null source, a type with a different name, or any exception while reading the source
      // buffer clears this record rather than leaving it as it was.
      try {
        if (sourceRecObj != null) {
          // Only the simple type name is compared, so the namespace is not checked.
          if(sourceRecObj.GetType().Name == this.GetType().Name) {
            // Set this buffer equal to the buffer of the source object
            tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else {
            tRecBuffer = string.Empty;
          }
        }
        else {
          tRecBuffer = string.Empty;
        }
      }
      catch {
        tRecBuffer = string.Empty;
      }
    }

    #region Private Members

    /// <summary>
    /// Return a field, possibly auto-trimmed to its fixed length
    /// </summary>
    /// <param name="fieldValue"></param>
    /// <param name="fieldLength"></param>
    /// <returns></returns>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
      // Trim removes leading as well as trailing whitespace, so "  AB " becomes "AB".
      if (_autoTrimFields) {
        return fieldValue.Trim();
      }
      // PadRight never shortens a string, so callers cut over-long values first. Example: "AB"
      // with width 5 becomes "AB   ".
      return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Prepare the record builder to construct a buffer.
    /// </summary>
    private void PrepAddToRecord() {
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Add a given field to the record under construction.
    /// </summary>
    /// <param name="field">Field to be added to the record.</param>
    /// <param name="fieldLength">Length of the field.</param>
    private void AddToRecord(string field, short fieldLength) {
      // If the length is greater than zero, the field is fixed length
      if (fieldLength > 0) {
        // Padding here widens but never cuts, so the field must already fit fieldLength to keep
        // later offsets right.
        _recordToBuild += field.PadRight(fieldLength);
      }
      // If the length is less than or equal to zero, the field is the last and is therefore variable length
      else {
        _recordToBuild += field;
      }
    }

    /// <summary>
    /// Prepare the record splitter with the buffer to be parsed.
    /// </summary>
    /// <param name="entireRecord">The buffer to be parsed.</param>
    private void PrepGetField(string entireRecord) {
      // Load the record to be split
      _recordToSplit = entireRecord;

      // Set up the "next" indicator
      _nextStartField = 1;
    }

    /// <summary>
    /// Get a field of specific length from the record.
    /// </summary>
    /// <param name="fieldLength">The length of the field to get.</param>
    /// <returns>The requested portion of the record being split.</returns>
    private string GetField(short fieldLength) {
      string returnValue = string.Empty;

      try {
        if (_nextStartField > 0) {
          // If the length is greater than zero, return that length and increment the starting point of the record for the next field
          if (fieldLength > 0) {
            // Substring throws when the field would run past the end of the buffer. The catch
            // below handles that case.
            returnValue = _recordToSplit.Substring(Convert.ToInt32((_nextStartField - 1)), Convert.ToInt32(fieldLength));
            // Example: after IncidentNum the position moves from 1 to 21, so ExposureNum is read
            // from index 20.
            _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
            // A position one past the end means the buffer was consumed exactly. For a
            // 992-character buffer, TextLine ends there, position 993 becomes -1, and VarPortion
            // comes back empty.
            if (_nextStartField > _recordToSplit.Length) {
              // Field overlaps end of buffer
              _nextStartField = -1;
            }
          }
          // Otherwise the length is zero or lower, return the remainder of the record and invalidate the _NextStartField pointer
          else {
            // Example: a 1000-character buffer yields an 8-character VarPortion.
            returnValue = _recordToSplit.Substring(Convert.ToInt32((_nextStartField - 1)));
            _nextStartField = -1;
          }
        }
      } catch {
        // Mark the _NextStartField invalidated
        _nextStartField = -1;
        // A field that is only partly present is dropped. With a 100-character buffer, the fields
        // through StreetNum (ending at 85) are read. StreetName (85 to 110) then throws, and it
        // and every later field come back empty.
        return string.Empty;
      }
      return returnValue;
    }

    /// <summary>
    /// Retrieve the record under construction.
    /// </summary>
    /// <param name="smallestLength">The smallest length that the resultant record should be.</param>
    /// <returns>The record under construction.</returns>
    private string GetRecord(short smallestLength) {
      string recordToReturn = string.Empty;

      // Check the length - if it is smaller than the specified smallest length, pad it to the specified length. Note that this forces field buffer resizing
      if (_recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
          // Example: a 300-character record is padded with spaces to 992. The Substring keeps
          // exactly smallestLength characters.
          recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else {
          recordToReturn = _recordToBuild;
        }
      }
      // If the length is not smaller than smallestLength...
      else {
        // A longer record, one that carries a VarPortion, is returned whole and never cut.
        recordToReturn = _recordToBuild;
      }

      return recordToReturn;
    }
    #endregion Private Members

    //
    // End of Methods of Involved
    //
  }
  }

#pragma warning restore 1591
