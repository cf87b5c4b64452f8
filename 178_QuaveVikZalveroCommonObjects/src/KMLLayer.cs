namespace QuaveVik.Zalvero.Common.Objects {
  using System;
  /// <summary>KMLLayer is auto-generated!</summary>
  [Serializable]
  public class KMLLayer : IDisposable, IZalveroCommonObject {
    // required member variables
    private Boolean _disposed;
    private Boolean _autoTrimFields;
    # region member variables for fields ...
    /// <summary>
    /// The fixed part of the record is 200 characters, the sum of the widths of fields 0 to 14
    /// (3+10+50+1+8+4+7+8+4+7+1+1+1+1+94 = 200). The tRecBuffer getter pads a shorter built record
    /// out to this length.
    /// </summary>
    private Int16 _fixedRecordLength = 200;
    /// <summary>
    /// Fields are numbered 0 to 15, and VarPortion is always the last. tFieldName, tFieldByName,
    /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue must all agree on these
    /// numbers.
    /// </summary>
    private Int32 _fieldCount = 16;
    private String _system = String.Empty;
    private String _code = String.Empty;
    private String _description = String.Empty;
    private String _activeYN = String.Empty;
    private String _createdDate = String.Empty;
    private String _createdTime = String.Empty;
    private String _createdID = String.Empty;
    private String _modifiedDate = String.Empty;
    private String _modifiedTime = String.Empty;
    private String _modifiedID = String.Empty;
    private String _activeCallsYN = String.Empty;
    private String _cADHistoryYN = String.Empty;
    private String _lawRMSYN = String.Empty;
    private String _fireRMSYN = String.Empty;
    private String _filler = String.Empty;
    private String _varPortion = String.Empty;
    # endregion member variables for fields
    // record builder and record splitter member variables
    private String _recordToSplit;
    /// <summary>
    /// This is a 1-based position into _recordToSplit. A value of -1 means the split is finished,
    /// and every later GetField call then returns an empty string.
    /// </summary>
    private Int16 _nextStartField;
    private String _recordToBuild;

    /// <summary>
    /// constructor
    /// </summary>
    public KMLLayer() {
    }

    /// <summary>
    /// IDisposable's implemented Dispose method
    /// </summary>
    /// <remarks>this code added to correctly implement the disposable pattern</remarks>
    public void Dispose() {
      this.Dispose(true);
      // take this object off of the finalization queue and prevent finalizing code from executing a second time
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose(Boolean) Protected implementation of Dispose pattern
    /// </summary>
    /// <param name="disposing">a boolean indicating whether or not the disposal process has already started</param>
    private void Dispose(Boolean disposing) {
      // This only marks the object as disposed. No resources are held, and repeated calls do
      // nothing.
      if (!this._disposed) {
        this._disposed = true;
      }
    }

    # region autoTrimFields flag...
    /// <summary>
    /// AutoTrimFields: GET or SET -- when Get, this flag determines whether the field values should be carried back 
    /// exactly as they are defined to be -- which would be padded out to their proper lengths -- or whether they
    /// should come back stripped of all leading AND trailing spaces. The default is FALSE.
    /// </summary>
    public Boolean AutoTrimFields {
      get {
        return _autoTrimFields;
      }
      // The flag is stored first because the record re-read below runs every field back through
      // its setter, and each setter consults the flag. Each field is then trimmed or padded to
      // match the new choice.
      set {
        this._autoTrimFields = value;
        // make sure that all existing fields reflect this preference
        this.tRecBuffer = this.tRecBuffer;
      }
    }
    # endregion autoTrimFields flag...
    # region tField... members
    /// <summary>tFieldCount: returns the number of fields defined for this class</summary>
    public Int32 tFieldCount {
      get {
        return this._fieldCount;
      }
    }

    /// <summary>
    /// Values longer than the field width never reach here, because each setter cuts them first.
    /// For width 3, "AB" is stored as "AB " by default, or as "AB" when trimming.
    /// </summary>
    private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength) {
      if (this._autoTrimFields) {
        return fieldValue.Trim();
      }
      return fieldValue.PadRight(fieldLength);
    }

    /// <summary>tFieldName: Returns the Name of the Field Number Passed into it.</summary>
    /// <param name="fieldNumber">fieldNumber represents the number of the field that you would like to find the name of</param>
    public String tFieldName(Int16 fieldNumber) {
      switch (fieldNumber) {
        case 0: return "System";
        case 1: return "Code";
        case 2: return "Description";
        case 3: return "ActiveYN";
        case 4: return "CreatedDate";
        case 5: return "CreatedTime";
        case 6: return "CreatedID";
        case 7: return "ModifiedDate";
        case 8: return "ModifiedTime";
        case 9: return "ModifiedID";
        case 10: return "ActiveCallsYN";
        case 11: return "CADHistoryYN";
        case 12: return "LawRMSYN";
        case 13: return "FireRMSYN";
        case 14: return "Filler";
        case 15: return "VarPortion";
        default: return String.Empty;
      }
    }

    /// <summary>tFieldByName: Returns the Number of the Field Name Passed into it.</summary>
    /// <param name="fieldName">the name of the field whose number you would like to receive</param>
    public Int16 tFieldByName(String fieldName) {
      // The match is case-sensitive, so "system" returns -1 just like any other unknown name.
      switch (fieldName) {
        case "System": return 0;
        case "Code": return 1;
        case "Description": return 2;
        case "ActiveYN": return 3;
        case "CreatedDate": return 4;
        case "CreatedTime": return 5;
        case "CreatedID": return 6;
        case "ModifiedDate": return 7;
        case "ModifiedTime": return 8;
        case "ModifiedID": return 9;
        case "ActiveCallsYN": return 10;
        case "CADHistoryYN": return 11;
        case "LawRMSYN": return 12;
        case "FireRMSYN": return 13;
        case "Filler": return 14;
        case "VarPortion": return 15;
        default: return -1;
      }
    }

    /// <summary>tFieldStartPosition: Returns the Start Position (1-based!) of the Field Number Passed into it.</summary>
    /// <param name="fieldNumber">the number of the field whose starting position you are trying to find (0-based!)</param>
    public Int16 tFieldStartPosition(Int16 fieldNumber) {
      // Each offset here is 0-based and equals the sum of the widths before it. For example,
      // Description starts at 3 + 10 = 13, and VarPortion starts at 200, right after the fixed
      // part.
      switch (fieldNumber) {
        case 0: return 0;
        case 1: return 3;
        case 2: return 13;
        case 3: return 63;
        case 4: return 64;
        case 5: return 72;
        case 6: return 76;
        case 7: return 83;
        case 8: return 91;
        case 9: return 95;
        case 10: return 102;
        case 11: return 103;
        case 12: return 104;
        case 13: return 105;
        case 14: return 106;
        case 15: return 200;
        default: return 0;
      }
    }

    /// <summary>tFieldLength: Returns the Max Length of the Field Number Passed into it.</summary>
    /// <param name="fieldNumber">the number of the field whose length you would like to receive</param>
    public Int16 tFieldLength(Int16 fieldNumber) {
      // The tRecBuffer getter and setter never use the width of VarPortion. Both take VarPortion
      // as whatever follows the 200-character fixed part.
      switch (fieldNumber) {
        case 0: return 3;
        case 1: return 10;
        case 2: return 50;
        case 3: return 1;
        case 4: return 8;
        case 5: return 4;
        case 6: return 7;
        case 7: return 8;
        case 8: return 4;
        case 9: return 7;
        case 10: return 1;
        case 11: return 1;
        case 12: return 1;
        case 13: return 1;
        case 14: return 94;
        case 15: return 16184;
        default: return 0;
      }
    }

    /// <summary>tGetFieldValue: returns the value of any field by position number</summary>
    /// <param name="fieldNumber">the number of the field whose value you would like to get</param>
    public String tGetFieldValue(Int16 fieldNumber) {
      switch (fieldNumber) {
        case 0: return this.System;
        case 1: return this.Code;
        case 2: return this.Description;
        case 3: return this.ActiveYN;
        case 4: return this.CreatedDate;
        case 5: return this.CreatedTime;
        case 6: return this.CreatedID;
        case 7: return this.ModifiedDate;
        case 8: return this.ModifiedTime;
        case 9: return this.ModifiedID;
        case 10: return this.ActiveCallsYN;
        case 11: return this.CADHistoryYN;
        case 12: return this.LawRMSYN;
        case 13: return this.FireRMSYN;
        case 14: return this.Filler;
        case 15: return this.VarPortion;
        default: return String.Empty;
      }
    }

    /// <summary>tSetFieldValue: allows you to set the value of any field based on it's position number</summary>
    /// <param name="fieldNumber">the position number of the field whose value you wish to set</param>
    /// <param name="fieldValue">the value to be assigned to the field whose number is fieldNumber</param>
    public void tSetFieldValue(Int16 fieldNumber, String fieldValue) {
      // A field number with no matching case is ignored without error.
      switch (fieldNumber) {
        case 0: this.System = fieldValue; break;
        case 1: this.Code = fieldValue; break;
        case 2: this.Description = fieldValue; break;
        case 3: this.ActiveYN = fieldValue; break;
        case 4: this.CreatedDate = fieldValue; break;
        case 5: this.CreatedTime = fieldValue; break;
        case 6: this.CreatedID = fieldValue; break;
        case 7: this.ModifiedDate = fieldValue; break;
        case 8: this.ModifiedTime = fieldValue; break;
        case 9: this.ModifiedID = fieldValue; break;
        case 10: this.ActiveCallsYN = fieldValue; break;
        case 11: this.CADHistoryYN = fieldValue; break;
        case 12: this.LawRMSYN = fieldValue; break;
        case 13: this.FireRMSYN = fieldValue; break;
        case 14: this.Filler = fieldValue; break;
        case 15: this.VarPortion = fieldValue; break;
      }
    }

    /// <summary>tClearRec: clears all fields in the object</summary>
    public void tClearRec() {
      // Clearing goes through each setter. An empty value is therefore stored as spaces padded to
      // the field width, or as an empty string when AutoTrimFields is on.
      for (Int16 i = 0; i <= this.tFieldCount; i++) {
        this.tSetFieldValue(i, String.Empty);
      }
    }

    /// <summary>tClone: accepts an object parameter and copies its data into the current</summary>
    public void tClone(Object sourceRecObj) {
      // The copy goes through the record text, so this object's trim setting applies to the copied
      // values. A null source, a type with a different name, or any failure while reading the
      // source leaves every field blank, parsed from an empty record.
      try {
        if (sourceRecObj != null) {
          if (sourceRecObj.GetType().Name == this.GetType().Name) {
            this.tRecBuffer = ((String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
          } else {
            this.tRecBuffer = String.Empty;
          }
        } else {
          this.tRecBuffer = String.Empty;
        }
      } catch {
        this.tRecBuffer = String.Empty;
      }
    }

    /// <summary>PrepAddToRecord: clears local member variable to get it ready to build a record</summary>
    private void PrepAddToRecord() {
      // AddToRecord appends to this buffer, so it must be reset before each build, or the old
      // record would be prefixed.
      this._recordToBuild = String.Empty;
    }

    /// <summary>AddToRecord: adds fields to the record being built in the local member variable</summary>
    /// <param name="field">the new field to be added to the record in the process of being built</param>
    /// <param name="fieldLength">the length that field should be padded out or trimmed to</param>
    private void AddToRecord(String field, Int16 fieldLength) {
      // A positive length pads the field but never shortens it, so an overlong field shifts every
      // later field. Zero or a negative length appends the text as is.
      if (fieldLength > 0) {
        // pad the field to the specified length
        this._recordToBuild += field.PadRight(fieldLength);
        return;
      }
      // go ahead and add the field portion
      this._recordToBuild += field;
    }

    /// <summary>PrepGetField: set up for breaking record up into fields</summary>
    /// <param name="entireRecord">the entireRecord is what will be used in the split process</param>
    private void PrepGetField(String entireRecord) {
      // Starting at 1 matches GetField, which subtracts 1 before calling Substring.
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
    }

    /// <summary>GetField: strips the next fieldLength characters off the local member variable</summary>
    /// <param name="fieldLength">the length of the field you wish to get</param>
    private String GetField(Int16 fieldLength) {
      String returnString = String.Empty;
      try {
        if (this._nextStartField > 0) {
          if (fieldLength > 0) {
            // we're dealing with a field of known length
            returnString = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
            // up the new "next start"
            this._nextStartField += fieldLength;
            // Once the last fixed field ends exactly at the record's end, later fields come back
            // empty. With a 200-character record, the next start after Filler is 201, so
            // VarPortion is empty. With 205 characters, VarPortion gets the 5 characters from
            // index 200.
            if (this._nextStartField > this._recordToSplit.Length) this._nextStartField = -1;
          } else {
            // we're dealing with the VarPortion which is completely variable in length
            returnString = this._recordToSplit.Substring((this._nextStartField - 1));
            // this is the last field in the record anyway, so go ahead and close out the split
            this._nextStartField = -1;
          }
        }
      } catch {
        // A record too short for a field, or a null record, makes Substring throw. That field and
        // all fields after it come back empty. For example, with a 50-character record, System and
        // Code are read, but Description (13 + 50 > 50) and everything after it are empty.
        this._nextStartField = -1;
        return String.Empty;
      }
      return returnString;
    }

    /// <summary>tRecBuffer property: to be used for get and set record operations</summary>
    public String tRecBuffer {
      // Fields are appended in number order, each padded to its width, so trimmed values go back
      // to their fixed positions. The result is 200 characters plus the length of VarPortion.
      get {
        // set up the record to be built
        this.PrepAddToRecord();
        // go thru the rec and add all fields
        for (Int16 i = 0; i <= this.tFieldCount - 1; i++) {
          if (this.tFieldName(i) != "VarPortion") {
            this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          } else if (this.tFieldName(i) == "VarPortion") {
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // go build the record
        return GetRecord(this.tFixedRecLen);
      }
      // Every field, VarPortion included, is replaced on each assignment, so no old values survive
      // a re-parse.
      set {
        // set up the record to get the fields from
        this.PrepGetField(value);
        // go thru the fields and get all of them
        for (Int16 i = 0; i <= this.tFieldCount - 1; i++) {
          if (this.tFieldName(i) != "VarPortion") {
            this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          } else if (this.tFieldName(i) == "VarPortion") {
            this.tSetFieldValue(i, this.GetField((-1)));
          }
        }
      }
    }

    /// <summary>tFixedRecLen: returns the fixed record length of this object</summary>
    public Int16 tFixedRecLen {
      get {
        return this._fixedRecordLength;
      }
    }

    /// <summary>
    /// This only pads. A built record at or above smallestLength is returned untouched, and so is
    /// any record when smallestLength is zero or negative.
    /// </summary>
    private String GetRecord(Int16 smallestLength) {
      String returnValue = String.Empty;
      if (this._recordToBuild.Length < smallestLength) {
        // we have a record that is shorter than the smallest valid length for the corresponding physical record
        if (smallestLength > 0) {
          // pad it so that it can be passed back
          returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        } else {
          // the smallestLength is whatever value we passed into this method, so it essentially, means nothing
          returnValue = this._recordToBuild;
        }
      } else {
        // the build record does not come up short of the fixed record length, so let it be returned
        returnValue = this._recordToBuild;
      }
      return returnValue;
    }
    # endregion tField...
    # region Public Properties... Each control will get put in its own property...
    /// <summary>System property</summary>
    public String System {
      get {
        return this._system;
      }
      set {
        // This pattern is repeated in every fixed-width setter: longer values are cut to the field
        // width, and others are trimmed or padded. A null value throws NullReferenceException at
        // value.Length.
        if (value.Length > 3) {
          this._system = value.Substring(0, 3);
        } else {
          this._system = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>Code property</summary>
    public String Code {
      get {
        return this._code;
      }
      set {
        if (value.Length > 10) {
          this._code = value.Substring(0, 10);
        } else {
          this._code = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>Description property</summary>
    public String Description {
      get {
        return this._description;
      }
      set {
        if (value.Length > 50) {
          this._description = value.Substring(0, 50);
        } else {
          this._description = GetAutoTrimmedField(value, 50);
        }
      }
    }

    /// <summary>ActiveYN property</summary>
    public String ActiveYN {
      get {
        return this._activeYN;
      }
      set {
        if (value.Length > 1) {
          this._activeYN = value.Substring(0, 1);
        } else {
          this._activeYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>CreatedDate property</summary>
    /// <remarks>CCYYMMDD</remarks>
    public String CreatedDate {
      get {
        return this._createdDate;
      }
      set {
        if (value.Length > 8) {
          this._createdDate = value.Substring(0, 8);
        } else {
          this._createdDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>CreatedTime property</summary>
    /// <remarks>HHMM</remarks>
    public String CreatedTime {
      get {
        return this._createdTime;
      }
      set {
        if (value.Length > 4) {
          this._createdTime = value.Substring(0, 4);
        } else {
          this._createdTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>CreatedID property</summary>
    public String CreatedID {
      get {
        return this._createdID;
      }
      set {
        if (value.Length > 7) {
          this._createdID = value.Substring(0, 7);
        } else {
          this._createdID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>ModifiedDate property</summary>
    /// <remarks>CCYYMMDD</remarks>
    public String ModifiedDate {
      get {
        return this._modifiedDate;
      }
      set {
        if (value.Length > 8) {
          this._modifiedDate = value.Substring(0, 8);
        } else {
          this._modifiedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>ModifiedTime property</summary>
    /// <remarks>HHMM</remarks>
    public String ModifiedTime {
      get {
        return this._modifiedTime;
      }
      set {
        if (value.Length > 4) {
          this._modifiedTime = value.Substring(0, 4);
        } else {
          this._modifiedTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>ModifiedID property</summary>
    public String ModifiedID {
      get {
        return this._modifiedID;
      }
      set {
        if (value.Length > 7) {
          this._modifiedID = value.Substring(0, 7);
        } else {
          this._modifiedID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>ActiveCallsYN property</summary>
    public String ActiveCallsYN {
      get {
        return this._activeCallsYN;
      }
      set {
        if (value.Length > 1) {
          this._activeCallsYN = value.Substring(0, 1);
        } else {
          this._activeCallsYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>CADHistoryYN property</summary>
    public String CADHistoryYN {
      get {
        return this._cADHistoryYN;
      }
      set {
        if (value.Length > 1) {
          this._cADHistoryYN = value.Substring(0, 1);
        } else {
          this._cADHistoryYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>LawRMSYN property</summary>
    public String LawRMSYN {
      get {
        return this._lawRMSYN;
      }
      set {
        if (value.Length > 1) {
          this._lawRMSYN = value.Substring(0, 1);
        } else {
          this._lawRMSYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>FireRMSYN property</summary>
    public String FireRMSYN {
      get {
        return this._fireRMSYN;
      }
      set {
        if (value.Length > 1) {
          this._fireRMSYN = value.Substring(0, 1);
        } else {
          this._fireRMSYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>Filler property</summary>
    public String Filler {
      get {
        return this._filler;
      }
      set {
        if (value.Length > 94) {
          this._filler = value.Substring(0, 94);
        } else {
          this._filler = GetAutoTrimmedField(value, 94);
        }
      }
    }

    /// <summary>VarPortion property</summary>
    public String VarPortion {
      get {
        return this._varPortion;
      }
      set {
        // VarPortion is stored exactly as given, with no width limit and no trimming.
        this._varPortion = value;
      }
    }
    # endregion Public Properties
  }
}
