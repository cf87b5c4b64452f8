/*
 * Holds one record of 36 numbered text fields and converts it to and from a single string. That
 * string is 35 fixed-width fields totalling 476 characters, followed by a variable-length tail
 * (VarPortion). The lookup methods map each field number to a name, a start position, a width and
 * a property, so callers can walk the record by index. Property setters cut over-long values and
 * either right-pad or trim short ones, depending on AutoTrimFields. The tRecBuffer getter builds
 * the string through PrepAddToRecord, AddToRecord and GetRecord, and its setter slices one apart
 * through PrepGetField and GetField, using cursors kept on the instance.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Common.Objects {
  [Serializable]
  public class N5_1b : IDisposable, IZalveroCommonObject {

    #region Class Variables
    /// <summary>
    /// Set once by Dispose; nothing else in this class reads it.
    /// </summary>
    private bool                    _disposed                = false;

    /// <summary>
    /// Off by default, so setters store fixed fields right-padded to their width; when on, they
    /// store trimmed values instead.
    /// </summary>
    private bool                    _autoTrimFields          = false;

    /// <summary>
    /// Equals the sum of the widths of fields 0 through 34 (2+5+20+...+2+158 = 476), which is also
    /// the start position given for VarPortion.
    /// </summary>
    private short                   _fixedRecordLength       = 476;

    /// <summary>
    /// Counts field numbers 0 through 35; tRecBuffer loops over 0 to tFieldCount - 1.
    /// </summary>
    private int                     _fieldCount              = 36;

    private string                  _deptState               = string.Empty;

    private string                  _deptFDID                = string.Empty;

    private string                  _incidentNum             = string.Empty;

    private string                  _exposure                = string.Empty;

    private string                  _seqDate                 = string.Empty;

    private string                  _seqTime                 = string.Empty;

    private string                  _personType              = string.Empty;

    private string                  _busName                 = string.Empty;

    private string                  _namePre                 = string.Empty;

    private string                  _lastName                = string.Empty;

    private string                  _firstName               = string.Empty;

    private string                  _middleName              = string.Empty;

    private string                  _nameSuf                 = string.Empty;

    private string                  _homePhone               = string.Empty;

    private string                  _workPhone               = string.Empty;

    private string                  _streetNum               = string.Empty;

    private string                  _streetName              = string.Empty;

    private string                  _streetSuf               = string.Empty;

    private string                  _streetApt               = string.Empty;

    private string                  _pOBox                   = string.Empty;

    private string                  _jur                     = string.Empty;

    private string                  _city                    = string.Empty;

    private string                  _state                   = string.Empty;

    private string                  _zip                     = string.Empty;

    private string                  _age                     = string.Empty;

    private string                  _sex                     = string.Empty;

    private string                  _createdDate             = string.Empty;

    private string                  _createdTime             = string.Empty;

    private string                  _createdID               = string.Empty;

    private string                  _modifiedDate            = string.Empty;

    private string                  _modifiedTime            = string.Empty;

    private string                  _modifiedID              = string.Empty;

    private string                  _streetPreDir            = string.Empty;

    private string                  _streetPostDir           = string.Empty;

    private string                  _filler                  = string.Empty;

    /// <summary>
    /// Holds everything after character 476 of a parsed record, with no width limit.
    /// </summary>
    private string                  _varPortion              = string.Empty;

    /// <summary>
    /// Input string being sliced by GetField; replaced on each PrepGetField call.
    /// </summary>
    private string                  _recordToSplit           = string.Empty;

    /// <summary>
    /// 1-based read position into _recordToSplit; -1 means the input is used up and later GetField
    /// calls return empty strings.
    /// </summary>
    private short                   _nextStartField          = 1;

    /// <summary>
    /// Output accumulator for AddToRecord. Both this and the split cursor live on the instance, so
    /// two tRecBuffer reads or writes on one object must not run at the same time.
    /// </summary>
    private string                  _recordToBuild           = string.Empty;
    #endregion

    #region Constructors
    /// <summary>
    /// Field values start as unpadded empty strings, but the tRecBuffer getter pads each one, so a
    /// new instance serializes to 476 spaces.
    /// </summary>
    public              N5_1b() {
    }
    #endregion

    #region Destructors / Dispose
    /// <summary>
    /// Releases nothing; it only marks the object as disposed and suppresses finalization.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing) {
      if (!this._disposed) {
        this._disposed = true;
      }
    }
    #endregion

    #region Class Properties
    /// <summary>
    /// Presents a simplified, reflection-free description of each field number that the record type uses
    /// </summary>
    public string           tFieldName(short fieldNumber) {
      // Numbers outside 0 through 35 match no case and fall through to the empty result.
      switch (fieldNumber) {
        case   0: return "DeptState";
        case   1: return "DeptFDID";
        case   2: return "IncidentNum";
        case   3: return "Exposure";
        case   4: return "SeqDate";
        case   5: return "SeqTime";
        case   6: return "PersonType";
        case   7: return "BusName";
        case   8: return "NamePre";
        case   9: return "LastName";
        case  10: return "FirstName";
        case  11: return "MiddleName";
        case  12: return "NameSuf";
        case  13: return "HomePhone";
        case  14: return "WorkPhone";
        case  15: return "StreetNum";
        case  16: return "StreetName";
        case  17: return "StreetSuf";
        case  18: return "StreetApt";
        case  19: return "POBox";
        case  20: return "Jur";
        case  21: return "City";
        case  22: return "State";
        case  23: return "Zip";
        case  24: return "Age";
        case  25: return "Sex";
        case  26: return "CreatedDate";
        case  27: return "CreatedTime";
        case  28: return "CreatedID";
        case  29: return "ModifiedDate";
        case  30: return "ModifiedTime";
        case  31: return "ModifiedID";
        case  32: return "StreetPreDir";
        case  33: return "StreetPostDir";
        case  34: return "Filler";
        case  35: return "VarPortion";
      }

      return string.Empty;
    }

    /// <summary>
    /// Reports the field number of the requested field by name
    /// </summary>
    public short            tFieldByName(string fieldName) {
      // String switch matching is exact and case-sensitive, so "lastname" yields -1; a null name
      // matches no case and also yields -1.
      switch (fieldName) {
        case "DeptState": return   0;
        case "DeptFDID": return   1;
        case "IncidentNum": return   2;
        case "Exposure": return   3;
        case "SeqDate": return   4;
        case "SeqTime": return   5;
        case "PersonType": return   6;
        case "BusName": return   7;
        case "NamePre": return   8;
        case "LastName": return   9;
        case "FirstName": return  10;
        case "MiddleName": return  11;
        case "NameSuf": return  12;
        case "HomePhone": return  13;
        case "WorkPhone": return  14;
        case "StreetNum": return  15;
        case "StreetName": return  16;
        case "StreetSuf": return  17;
        case "StreetApt": return  18;
        case "POBox": return  19;
        case "Jur": return  20;
        case "City": return  21;
        case "State": return  22;
        case "Zip": return  23;
        case "Age": return  24;
        case "Sex": return  25;
        case "CreatedDate": return  26;
        case "CreatedTime": return  27;
        case "CreatedID": return  28;
        case "ModifiedDate": return  29;
        case "ModifiedTime": return  30;
        case "ModifiedID": return  31;
        case "StreetPreDir": return  32;
        case "StreetPostDir": return  33;
        case "Filler": return  34;
        case "VarPortion": return  35;
      }
      // -1 signals an unknown name; callers must check for it before passing the result to the
      // number-based methods.
      return -1;
    }

    /// <summary>
    /// Presents the starting position of a field within the fixed-length record structure.
    /// </summary>
    public short            tFieldStartPosition(short fieldNumber) {
      // Each start is the previous start plus the previous width. For example, IncidentNum (2)
      // starts at 7, which is DeptFDID's start 2 plus its width 5.
      switch (fieldNumber) {
        case   0: return   0;    
        case   1: return   2;    
        case   2: return   7;    
        case   3: return  27;    
        case   4: return  30;    
        case   5: return  38;    
        case   6: return  44;    
        case   7: return  45;    
        case   8: return  90;    
        case   9: return  93;    
        case  10: return 113;    
        case  11: return 127;    
        case  12: return 141;    
        case  13: return 145;    
        case  14: return 159;    
        case  15: return 173;    
        case  16: return 179;    
        case  17: return 204;    
        case  18: return 208;    
        case  19: return 223;    
        case  20: return 233;    
        case  21: return 236;    
        case  22: return 261;    
        case  23: return 263;    
        case  24: return 272;    
        case  25: return 275;    
        case  26: return 276;    
        case  27: return 284;    
        case  28: return 288;    
        case  29: return 295;    
        case  30: return 303;    
        case  31: return 307;    
        case  32: return 314;    
        case  33: return 316;    
        case  34: return 318;    
        // VarPortion begins right after Filler: 318 + 158 = 476, the fixed record length.
        case  35: return 476;    
      }

      // Unknown numbers return 0, which is also field 0's start, so an invalid number cannot be
      // told apart from DeptState by this result alone.
      return 0;
    }


    /// <summary>
    /// Presents the length of a field within the fixed-length record structure.
    /// </summary>
    public short            tFieldLength(short fieldNumber) {
      // These widths drive both padding and slicing in tRecBuffer. Each must match the width its
      // property setter enforces, or later fields shift position.
      switch (fieldNumber) {
        case   0: return   2;    
        case   1: return   5;    
        case   2: return  20;    
        case   3: return   3;    
        case   4: return   8;    
        case   5: return   6;    
        case   6: return   1;    
        case   7: return  45;    
        case   8: return   3;    
        case   9: return  20;    
        case  10: return  14;    
        case  11: return  14;    
        case  12: return   4;    
        case  13: return  14;    
        case  14: return  14;    
        case  15: return   6;    
        case  16: return  25;    
        case  17: return   4;    
        case  18: return  15;    
        case  19: return  10;    
        case  20: return   3;    
        case  21: return  25;    
        case  22: return   2;    
        case  23: return   9;    
        case  24: return   3;    
        case  25: return   1;    
        case  26: return   8;    
        case  27: return   4;    
        case  28: return   7;    
        case  29: return   8;    
        case  30: return   4;    
        case  31: return   7;    
        case  32: return   2;    
        case  33: return   2;    
        // Filler's 158 characters complete the 476-character fixed part.
        case  34: return 158;    
        // tRecBuffer never uses this width; it writes VarPortion unpadded and reads it to the end
        // of the input.
        case  35: return 15908;    
      }

      // Unknown numbers report a width of 0.
      return 0;
    }

    /// <summary>
    /// Returns the value of a field within the class by field number.
    /// </summary>
    public string           tGetFieldValue(short fieldNumber) {
      // Returns the stored value as is, padded or trimmed according to the AutoTrimFields setting
      // when it was set; no padding is added here.
      switch (fieldNumber) {
        case   0: return this.DeptState;
        case   1: return this.DeptFDID;
        case   2: return this.IncidentNum;
        case   3: return this.Exposure;
        case   4: return this.SeqDate;
        case   5: return this.SeqTime;
        case   6: return this.PersonType;
        case   7: return this.BusName;
        case   8: return this.NamePre;
        case   9: return this.LastName;
        case  10: return this.FirstName;
        case  11: return this.MiddleName;
        case  12: return this.NameSuf;
        case  13: return this.HomePhone;
        case  14: return this.WorkPhone;
        case  15: return this.StreetNum;
        case  16: return this.StreetName;
        case  17: return this.StreetSuf;
        case  18: return this.StreetApt;
        case  19: return this.POBox;
        case  20: return this.Jur;
        case  21: return this.City;
        case  22: return this.State;
        case  23: return this.Zip;
        case  24: return this.Age;
        case  25: return this.Sex;
        case  26: return this.CreatedDate;
        case  27: return this.CreatedTime;
        case  28: return this.CreatedID;
        case  29: return this.ModifiedDate;
        case  30: return this.ModifiedTime;
        case  31: return this.ModifiedID;
        case  32: return this.StreetPreDir;
        case  33: return this.StreetPostDir;
        case  34: return this.Filler;
        case  35: return this.VarPortion;
      }
      return string.Empty;
    }

    /// <summary>
    /// Sets the value of a field within the class based on field number.
    /// </summary>
    public void             tSetFieldValue(short fieldNumber, string fieldValue) {
      // Goes through the property setters, so each field's truncation and padding rules apply.
      // Unknown numbers are ignored. Fixed-width setters read value.Length first, so they need a
      // non-null value.
      switch (fieldNumber) {
        case   0: this.DeptState = fieldValue;
          break;
        case   1: this.DeptFDID = fieldValue;
          break;
        case   2: this.IncidentNum = fieldValue;
          break;
        case   3: this.Exposure = fieldValue;
          break;
        case   4: this.SeqDate = fieldValue;
          break;
        case   5: this.SeqTime = fieldValue;
          break;
        case   6: this.PersonType = fieldValue;
          break;
        case   7: this.BusName = fieldValue;
          break;
        case   8: this.NamePre = fieldValue;
          break;
        case   9: this.LastName = fieldValue;
          break;
        case  10: this.FirstName = fieldValue;
          break;
        case  11: this.MiddleName = fieldValue;
          break;
        case  12: this.NameSuf = fieldValue;
          break;
        case  13: this.HomePhone = fieldValue;
          break;
        case  14: this.WorkPhone = fieldValue;
          break;
        case  15: this.StreetNum = fieldValue;
          break;
        case  16: this.StreetName = fieldValue;
          break;
        case  17: this.StreetSuf = fieldValue;
          break;
        case  18: this.StreetApt = fieldValue;
          break;
        case  19: this.POBox = fieldValue;
          break;
        case  20: this.Jur = fieldValue;
          break;
        case  21: this.City = fieldValue;
          break;
        case  22: this.State = fieldValue;
          break;
        case  23: this.Zip = fieldValue;
          break;
        case  24: this.Age = fieldValue;
          break;
        case  25: this.Sex = fieldValue;
          break;
        case  26: this.CreatedDate = fieldValue;
          break;
        case  27: this.CreatedTime = fieldValue;
          break;
        case  28: this.CreatedID = fieldValue;
          break;
        case  29: this.ModifiedDate = fieldValue;
          break;
        case  30: this.ModifiedTime = fieldValue;
          break;
        case  31: this.ModifiedID = fieldValue;
          break;
        case  32: this.StreetPreDir = fieldValue;
          break;
        case  33: this.StreetPostDir = fieldValue;
          break;
        case  34: this.Filler = fieldValue;
          break;
        case  35: this.VarPortion = fieldValue;
          break;
      }
    }

    /// <summary>
    /// If entire object consists of all fixed-length fields, we want each property set to its default to reinitialize it for memory re-use
    /// </summary>
    public void             tClearRec() {
      // The loop runs to tFieldCount inclusive (0 to 36); number 36 matches no case in
      // tSetFieldValue and does nothing. Afterwards each fixed field is spaces of its width, or
      // empty when AutoTrimFields is on, and VarPortion is empty.
      for (short i = 0;i <= tFieldCount;i++) {
        tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// This routine will clone to source of any QuaveVik.Zalvero.Common.Objects object into this one by getting and setting record buffers.  Uses relfection.
    /// </summary>
    public void             tClone(object sourceRecObj) {
      // Any path that does not reach a successful copy ends with an empty buffer assigned, which
      // blanks every field.
      try {
        if (sourceRecObj != null) {
          // Compares simple type names only, without namespace, so any object whose type shares
          // the name passes this test.
          if (sourceRecObj.GetType().Name == this.GetType().Name) {
            // The property is looked up on this type and read from the source. If the source is a
            // different type that only shares the name, GetValue throws and the catch below blanks
            // this record.
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else {
            // Assigning an empty string makes the first GetField call fail, so every fixed field
            // becomes blank (padded or empty by AutoTrimFields) and VarPortion becomes empty.
            this.tRecBuffer = string.Empty;
          }
        }
        else {
          this.tRecBuffer = string.Empty;
        }
      }
      catch (Exception) {
        // Every exception, including a failing reflection call, is absorbed here and leaves this
        // record blank instead of propagating.
        this.tRecBuffer = string.Empty;
      }
    }

    /// <summary>
    /// Gets or sets the whole record buffer.  Pads each fixed-length field right with spaces.  If AutoTrimFields is enabled, field values are trimmed of whitespace.
    /// </summary>
    public string           tRecBuffer {
      // For example, a new instance gives 476 spaces, and setting VarPortion to "XYZ" makes the
      // result 479 characters.
      get {
        string		                record		        = string.Empty;
        // Clears any text left from a previous read before appending.
        this.PrepAddToRecord();
        for (short i = 0;i <= (this.tFieldCount - 1);i++) {
          // VarPortion is picked by its name, not its number, so renaming it in tFieldName would
          // change how it is written.
          if (!(this.tFieldName(i) == "VarPortion")) {
            // Padding here uses tFieldLength, so a value stored trimmed is padded back to full
            // width. AddToRecord gets -1 because the piece is already padded.
            this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          }
          else if ((this.tFieldName(i) == "VarPortion")) {
            // VarPortion is appended unpadded, so the total length is 476 plus its length.
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // The built text is never shorter than 476 here, so this returns it whole, including any
        // VarPortion after the fixed part.
        return this.GetRecord(this.tFixedRecLen);
      }
      // Fields are read in number order with widths from tFieldLength; tFieldStartPosition is not
      // consulted, so its table must be kept consistent with the widths by hand.
      set {
        // Resets the cursor to the first character of the new input.
        this.PrepGetField(value);
        for (short i = 0;i <= (this.tFieldCount - 1);i++) {
          if (!(this.tFieldName(i) == "VarPortion")) {
            // Each slice passes through the property setter, so AutoTrimFields decides whether the
            // stored value keeps its trailing spaces.
            this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          }
          else if ((this.tFieldName(i) == "VarPortion")) {
            // VarPortion takes the remainder. With a 500-character input it gets the last 24
            // characters; with input of 476 characters or fewer it gets an empty string.
            this.tSetFieldValue(i, this.GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// Constant 36; also bounds the loops in tRecBuffer and tClearRec.
    /// </summary>
    public int              tFieldCount {
      get {
        return this._fieldCount;
      }
    }

    /// <summary>
    /// Constant 476; used by the tRecBuffer getter as the minimum output length.
    /// </summary>
    public short            tFixedRecLen {
      get {
        return this._fixedRecordLength;
      }
    }

    /// <summary>
    /// Changing this flag rewrites all stored values immediately, not just future assignments.
    /// </summary>
    public bool             AutoTrimFields {
      get {
        return this._autoTrimFields;
      }
      set {
        _autoTrimFields = value;
        // Reading and writing back the whole record reruns every setter under the new flag.
        // Turning it on trims each stored value; turning it off re-pads each to its width.
        // VarPortion passes through unchanged.
        this.tRecBuffer = this.tRecBuffer;
      }
    }
    /// <summary>
    /// Every fixed-width property below follows this pattern with its own width: longer values are
    /// cut to the width, and others go through GetAutoTrimmedField. The width must equal
    /// tFieldLength for the same field number.
    /// </summary>
    public string       DeptState {
      get {
        return this._deptState;
      }
      set {
        // The cut value does not pass through GetAutoTrimmedField, so it keeps its spaces even
        // with AutoTrimFields on: " AB" is stored as " A".
        if (value.Length > 2) {
          this._deptState = value.Substring(0,2);
        }
        else {
          // For example, "K" is stored as "K " with AutoTrimFields off and as "K" with it on.
          this._deptState = this.GetAutoTrimmedField(value, 2);
        }
      }
    }


    public string       DeptFDID {
      get {
        return this._deptFDID;
      }
      set {
        if (value.Length > 5) {
          this._deptFDID = value.Substring(0,5);
        }
        else {
          this._deptFDID = this.GetAutoTrimmedField(value, 5);
        }
      }
    }


    public string       IncidentNum {
      get {
        return this._incidentNum;
      }
      set {
        if (value.Length > 20) {
          this._incidentNum = value.Substring(0,20);
        }
        else {
          this._incidentNum = this.GetAutoTrimmedField(value, 20);
        }
      }
    }


    public string       Exposure {
      get {
        return this._exposure;
      }
      set {
        if (value.Length > 3) {
          this._exposure = value.Substring(0,3);
        }
        else {
          this._exposure = this.GetAutoTrimmedField(value, 3);
        }
      }
    }


    public string       SeqDate {
      get {
        return this._seqDate;
      }
      set {
        if (value.Length > 8) {
          this._seqDate = value.Substring(0,8);
        }
        else {
          this._seqDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }


    public string       SeqTime {
      get {
        return this._seqTime;
      }
      set {
        if (value.Length > 6) {
          this._seqTime = value.Substring(0,6);
        }
        else {
          this._seqTime = this.GetAutoTrimmedField(value, 6);
        }
      }
    }


    public string       PersonType {
      get {
        return this._personType;
      }
      set {
        if (value.Length > 1) {
          this._personType = value.Substring(0,1);
        }
        else {
          this._personType = this.GetAutoTrimmedField(value, 1);
        }
      }
    }


    public string       BusName {
      get {
        return this._busName;
      }
      set {
        if (value.Length > 45) {
          this._busName = value.Substring(0,45);
        }
        else {
          this._busName = this.GetAutoTrimmedField(value, 45);
        }
      }
    }


    public string       NamePre {
      get {
        return this._namePre;
      }
      set {
        if (value.Length > 3) {
          this._namePre = value.Substring(0,3);
        }
        else {
          this._namePre = this.GetAutoTrimmedField(value, 3);
        }
      }
    }


    public string       LastName {
      get {
        return this._lastName;
      }
      set {
        if (value.Length > 20) {
          this._lastName = value.Substring(0,20);
        }
        else {
          this._lastName = this.GetAutoTrimmedField(value, 20);
        }
      }
    }


    public string       FirstName {
      get {
        return this._firstName;
      }
      set {
        if (value.Length > 14) {
          this._firstName = value.Substring(0,14);
        }
        else {
          this._firstName = this.GetAutoTrimmedField(value, 14);
        }
      }
    }


    public string       MiddleName {
      get {
        return this._middleName;
      }
      set {
        if (value.Length > 14) {
          this._middleName = value.Substring(0,14);
        }
        else {
          this._middleName = this.GetAutoTrimmedField(value, 14);
        }
      }
    }


    public string       NameSuf {
      get {
        return this._nameSuf;
      }
      set {
        if (value.Length > 4) {
          this._nameSuf = value.Substring(0,4);
        }
        else {
          this._nameSuf = this.GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string       HomePhone {
      get {
        return this._homePhone;
      }
      set {
        if (value.Length > 14) {
          this._homePhone = value.Substring(0,14);
        }
        else {
          this._homePhone = this.GetAutoTrimmedField(value, 14);
        }
      }
    }


    public string       WorkPhone {
      get {
        return this._workPhone;
      }
      set {
        if (value.Length > 14) {
          this._workPhone = value.Substring(0,14);
        }
        else {
          this._workPhone = this.GetAutoTrimmedField(value, 14);
        }
      }
    }


    public string       StreetNum {
      get {
        return this._streetNum;
      }
      set {
        if (value.Length > 6) {
          this._streetNum = value.Substring(0,6);
        }
        else {
          this._streetNum = this.GetAutoTrimmedField(value, 6);
        }
      }
    }


    public string       StreetName {
      get {
        return this._streetName;
      }
      set {
        if (value.Length > 25) {
          this._streetName = value.Substring(0,25);
        }
        else {
          this._streetName = this.GetAutoTrimmedField(value, 25);
        }
      }
    }


    public string       StreetSuf {
      get {
        return this._streetSuf;
      }
      set {
        if (value.Length > 4) {
          this._streetSuf = value.Substring(0,4);
        }
        else {
          this._streetSuf = this.GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string       StreetApt {
      get {
        return this._streetApt;
      }
      set {
        if (value.Length > 15) {
          this._streetApt = value.Substring(0,15);
        }
        else {
          this._streetApt = this.GetAutoTrimmedField(value, 15);
        }
      }
    }


    public string       POBox {
      get {
        return this._pOBox;
      }
      set {
        if (value.Length > 10) {
          this._pOBox = value.Substring(0,10);
        }
        else {
          this._pOBox = this.GetAutoTrimmedField(value, 10);
        }
      }
    }


    public string       Jur {
      get {
        return this._jur;
      }
      set {
        if (value.Length > 3) {
          this._jur = value.Substring(0,3);
        }
        else {
          this._jur = this.GetAutoTrimmedField(value, 3);
        }
      }
    }


    public string       City {
      get {
        return this._city;
      }
      set {
        if (value.Length > 25) {
          this._city = value.Substring(0,25);
        }
        else {
          this._city = this.GetAutoTrimmedField(value, 25);
        }
      }
    }


    public string       State {
      get {
        return this._state;
      }
      set {
        if (value.Length > 2) {
          this._state = value.Substring(0,2);
        }
        else {
          this._state = this.GetAutoTrimmedField(value, 2);
        }
      }
    }


    public string       Zip {
      get {
        return this._zip;
      }
      set {
        if (value.Length > 9) {
          this._zip = value.Substring(0,9);
        }
        else {
          this._zip = this.GetAutoTrimmedField(value, 9);
        }
      }
    }


    public string       Age {
      get {
        return this._age;
      }
      set {
        if (value.Length > 3) {
          this._age = value.Substring(0,3);
        }
        else {
          this._age = this.GetAutoTrimmedField(value, 3);
        }
      }
    }


    public string       Sex {
      get {
        return this._sex;
      }
      set {
        if (value.Length > 1) {
          this._sex = value.Substring(0,1);
        }
        else {
          this._sex = this.GetAutoTrimmedField(value, 1);
        }
      }
    }


    public string       CreatedDate {
      get {
        return this._createdDate;
      }
      set {
        if (value.Length > 8) {
          this._createdDate = value.Substring(0,8);
        }
        else {
          this._createdDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }


    public string       CreatedTime {
      get {
        return this._createdTime;
      }
      set {
        if (value.Length > 4) {
          this._createdTime = value.Substring(0,4);
        }
        else {
          this._createdTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string       CreatedID {
      get {
        return this._createdID;
      }
      set {
        if (value.Length > 7) {
          this._createdID = value.Substring(0,7);
        }
        else {
          this._createdID = this.GetAutoTrimmedField(value, 7);
        }
      }
    }


    public string       ModifiedDate {
      get {
        return this._modifiedDate;
      }
      set {
        if (value.Length > 8) {
          this._modifiedDate = value.Substring(0,8);
        }
        else {
          this._modifiedDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }


    public string       ModifiedTime {
      get {
        return this._modifiedTime;
      }
      set {
        if (value.Length > 4) {
          this._modifiedTime = value.Substring(0,4);
        }
        else {
          this._modifiedTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string       ModifiedID {
      get {
        return this._modifiedID;
      }
      set {
        if (value.Length > 7) {
          this._modifiedID = value.Substring(0,7);
        }
        else {
          this._modifiedID = this.GetAutoTrimmedField(value, 7);
        }
      }
    }


    public string       StreetPreDir {
      get {
        return this._streetPreDir;
      }
      set {
        if (value.Length > 2) {
          this._streetPreDir = value.Substring(0,2);
        }
        else {
          this._streetPreDir = this.GetAutoTrimmedField(value, 2);
        }
      }
    }


    public string       StreetPostDir {
      get {
        return this._streetPostDir;
      }
      set {
        if (value.Length > 2) {
          this._streetPostDir = value.Substring(0,2);
        }
        else {
          this._streetPostDir = this.GetAutoTrimmedField(value, 2);
        }
      }
    }


    /// <summary>
    /// The widest fixed field; its 158 characters run from position 318 to the end of the fixed
    /// part.
    /// </summary>
    public string       Filler {
      get {
        return this._filler;
      }
      set {
        // A longer value is cut to 158 so the fixed part stays exactly 476 characters when
        // written.
        if (value.Length > 158) {
          this._filler = value.Substring(0,158);
        }
        else {
          this._filler = this.GetAutoTrimmedField(value, 158);
        }
      }
    }

    /// <summary>
    /// Unlike the fixed fields, this property neither cuts, pads nor trims, and AutoTrimFields does
    /// not affect it.
    /// </summary>
    public string       VarPortion {
      get {
        return this._varPortion;
      }
      set {
        // Any length is stored as given and becomes the whole tail after position 476 when the
        // record is written.
        _varPortion = value;
      }
    }
    #endregion
    #region Auto-Trim Functions
    /// <summary>
    /// Determines state of AutoTrimFields property and obliges
    /// </summary>
    private string          GetAutoTrimmedField(string fieldValue, short fieldLength) {
      // Trim removes leading and trailing whitespace, so "  12 " becomes "12", shorter than the
      // width; the tRecBuffer getter pads it back when writing.
      if (_autoTrimFields) {
        return fieldValue.Trim();
      }
      else {
        // Only reached for values no longer than the width, so the result is exactly fieldLength
        // characters: "12" with width 5 becomes "12   ".
        return fieldValue.PadRight(fieldLength);
      }
    }
    #endregion
    #region Record-Building Functions
    /// <summary>
    /// Call this before starting to add to record
    /// </summary>
    private void            PrepAddToRecord() {
      // Must run before each sequence of AddToRecord calls, or the previous record's text would
      // prefix the new one.
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Adds fieldname to record to build by padding field with spaces and adding
    /// </summary>
    private void            AddToRecord(string field, short fieldLength) {
      // A positive length pads the piece here; tRecBuffer always passes -1 because it pads
      // beforehand.
      if (fieldLength > 0) {
        _recordToBuild += field.PadRight(fieldLength);
      }
      else {
        _recordToBuild += field;
      }
    }

    /// <summary>
    /// Call this before trying to split source record into fieldnames with getfield method
    /// </summary>
    private void            PrepGetField(string entireRecord) {
      // Must run before the first GetField call for a record; GetField reads only this string and
      // the cursor.
      _recordToSplit = entireRecord; //load the record
      // Position 1 is the first character; GetField subtracts 1 to get a 0-based index.
      _nextStartField = 1; //initialize it

    }

    /// <summary>
    /// Returns pre-chopped pieces of fieldsname from larger source record
    /// </summary>
    private string          GetField(short fieldLength) {
      // Stays empty when the cursor is already -1, so every field after an exhausted or failed
      // read comes back as an empty string.
      string		                popField		        = string.Empty;
      try {
        // Once the cursor is -1, the call returns an empty string without touching the input.
        if (_nextStartField > 0) {
          if (fieldLength > 0) {
            // The first call with width 2 reads indices 0 and 1 and moves the cursor to 3; the
            // next call with width 5 then reads indices 2 through 6.
            popField = _recordToSplit.Substring(_nextStartField - 1, fieldLength); //get a piece, remember to begin substring from 0
            _nextStartField += fieldLength; //update the new starting point
            // With a 476-character input, the cursor reaches 477 after Filler, so it is set to -1
            // and VarPortion then receives an empty string.
            if (_nextStartField > _recordToSplit.Length) {
              _nextStartField = -1;
            }
          }
          else {
            // Reads from the cursor to the end; with a 500-character input the cursor is 477, so
            // this returns 24 characters.
            popField = _recordToSplit.Substring(_nextStartField - 1); //this is for final record
            _nextStartField = -1; //make the routine invalid because it has read the full record.
          }

        }

      }
      catch (Exception) {
        // Reached when the input is too short for a field. With a 10-character input, DeptState
        // and DeptFDID are read, but IncidentNum asks for 20 characters from index 7 and throws;
        // that field and all later ones come back empty.
        _nextStartField = -1;
        return string.Empty;
      }
      return popField;
    }

    /// <summary>
    /// Returns record at least as long as smallest fixed-length record it must be (and variable-length at least if string already longer)
    /// </summary>
    private string          GetRecord(short smallestLength) {
      string		                finishedRecord	        = string.Empty;
      // Records already at least smallestLength long are returned whole, so any variable tail
      // after the fixed part is kept.
      if (_recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
          // Pads with spaces to exactly smallestLength characters; the Substring leaves the padded
          // text unchanged.
          finishedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); //only needed in variable-length tables where added recordlength doesn't equal fixedrecordlength specified.
        }
        else {
          // A zero or negative minimum returns the built text as it is.
          finishedRecord = _recordToBuild;
        }
      }
      else {
        finishedRecord = _recordToBuild;
      }
      return finishedRecord;
    }
    #endregion

  }
}
