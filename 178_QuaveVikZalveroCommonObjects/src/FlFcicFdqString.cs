/*
 * Converts between a 122-character fixed-width text record and nine string fields: MsgKey,
 * SenderOri, OperatorLicNumber, the name parts, DOB and Sex. Switch tables numbered 0–8 supply
 * each field's name, 0-based start and width. The t-prefixed methods expose these for generic
 * access to fields by number or by name. Building the record appends each property value padded to
 * its width; parsing runs a 1-based cursor over the string, taking the widths in the same order.
 * Property setters cap values at their width and then trim or pad under AutoTrimFields, and
 * changing AutoTrimFields re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
  [Serializable]
  public class FlFcicFdqString: IDisposable, IZalveroCommonObject {
    
    #region "  IZalveroCommonObject   "

    private bool _disposed = false;
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    private void Dispose(bool disposing) {
      if (!_disposed) {
        _disposed = true;
      }
    }
    
    #endregion 
    #region " Public fields "
    #endregion 
    #region " Private fields "

    /// <summary>
    /// 4 + 9 + 20 + 20 + 20 + 30 + 10 + 8 + 1 = 122, the widths of the fields in order.
    /// </summary>
    private short _fixedRecordLength = 122;
    
    private int _fieldCount = 9;
    
    private string _msgKey = string.Empty;
    private string _senderOri = string.Empty;
    private string _operatorLicNumber = string.Empty;
    private string _firstName = string.Empty;
    private string _middleName = string.Empty;
    private string _lastName = string.Empty;
    private string _suffixName = string.Empty;
    private string _dOB = string.Empty;
    private string _sex = string.Empty;
    
    private bool _autoTrimFields;
    
    /// <summary>
    /// _nextStartField is 1-based; -1 marks a record that is used up or failed to slice.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    private string _recordToBuild;
  
    #endregion 
    #region " Constructors / Destructors "

    public FlFcicFdqString() {
    }


    #endregion 
    #region " Public methods "

    public string tFieldName(short fieldNumber) {
      switch (fieldNumber) {
        case 0 : return "MsgKey";
        case 1 : return "SenderOri";
        case 2 : return "OperatorLicNumber";
        case 3 : return "FirstName";
        case 4 : return "MiddleName";
        case 5 : return "LastName";
        case 6 : return "SuffixName";
        case 7 : return "DOB";
        case 8 : return "Sex";
      }
      return string.Empty;
    }

    public short tFieldByName(string fieldName) {
      switch (fieldName) {
        case "MsgKey" : return 0;
        case "SenderOri" : return 1;
        case "OperatorLicNumber" : return 2;
        case "FirstName" : return 3;
        case "MiddleName" : return 4;
        case "LastName" : return 5;
        case "SuffixName" : return 6;
        case "DOB" : return 7;
        case "Sex" : return 8;
      }
      return -1;
    }
   
    /// <summary>
    /// Running sums of widths: DOB at 113 = 103 + 10, and Sex at 121 = 113 + 8, the last character
    /// of the record. Unknown numbers return 0, the same value as field 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber) {
      switch (fieldNumber) {
        case 0 : return 0;
        case 1 : return 4;
        case 2 : return 13;
        case 3 : return 33;
        case 4 : return 53;
        case 5 : return 73;
        case 6 : return 103;
        case 7 : return 113;
        case 8 : return 121;
      }
      return 0;
    }

    public short tFieldLength(short fieldNumber) {
      switch (fieldNumber) {
        case 0 : return 4;
        case 1 : return 9;
        case 2 : return 20;
        case 3 : return 20;
        case 4 : return 20;
        case 5 : return 30;
        case 6 : return 10;
        case 7 : return 8;
        case 8 : return 1;
      }
      return 0;
    }

    public string tGetFieldValue(short fieldNumber) {
      switch (fieldNumber) {
        case 0 : return MsgKey;       
        case 1 : return SenderOri;       
        case 2 : return OperatorLicNumber;       
        case 3 : return FirstName;       
        case 4 : return MiddleName;       
        case 5 : return LastName;       
        case 6 : return SuffixName;       
        case 7 : return DOB;       
        case 8 : return Sex;       
      }
      return string.Empty;
    }

    /// <summary>
    /// Routes through each property, so capping and trimming apply; unknown numbers are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue) {
      switch (fieldNumber) {
        case 0 : MsgKey = fieldValue; break;       
        case 1 : SenderOri = fieldValue; break;       
        case 2 : OperatorLicNumber = fieldValue; break;       
        case 3 : FirstName = fieldValue; break;       
        case 4 : MiddleName = fieldValue; break;       
        case 5 : LastName = fieldValue; break;       
        case 6 : SuffixName = fieldValue; break;       
        case 7 : DOB = fieldValue; break;       
        case 8 : Sex = fieldValue; break;       
      }
    }
    
    /// <summary>
    /// Clears through the setters, leaving blank-padded fields, or empty ones when AutoTrimFields
    /// is on.
    /// </summary>
    public void tClearRec() {
      for (short x = 0; x <= this.tFieldCount -1; x ++) {
        this.tSetFieldValue(x, string.Empty);
      }
    }

    /// <summary>
    /// Clones through text: the source's tRecBuffer is read by reflection and parsed into this
    /// instance. Only field values carry over, normalized by this instance's AutoTrimFields. Types
    /// are matched on simple name. A null source, another type or a thrown exception sets an empty
    /// record, clearing every field.
    /// </summary>
    public void tClone(object sourceRecObj) {
      try {
        if (sourceRecObj != null) {
          if (sourceRecObj.GetType().Name == this.GetType().Name) {
            tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,  null);
          } else {
            tRecBuffer = string.Empty;
          }
        } else {
          tRecBuffer = string.Empty;
        }      
      } catch {      
        tRecBuffer = string.Empty;
      }
    }
    
    #endregion 
    #region " Public properties "
    
    /// <summary>
    /// Reassigning tRecBuffer to itself re-parses every field under the new setting. For example,
    /// SuffixName "JR" padded to 10 characters trims to "JR" when the flag is turned on, and pads
    /// back when it is turned off.
    /// </summary>
    public bool AutoTrimFields {
      get { return _autoTrimFields; }
      set { 
        _autoTrimFields = value;
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    public int tFieldCount {
      get { return _fieldCount; }
    }
    
    public short tFixedRecLen {
      get { return _fixedRecordLength; }
    }
    
    public string tRecBuffer {
      // The loop pads each value to its width, so the result is 122 characters when every value
      // fits. GetRecord pads shorter results and leaves longer ones untouched.
      get {
        string result = string.Empty;
        this.PrepAddToRecord();
        for (short @field = 0; @field <= (this.tFieldCount -1); @field ++) {
          if ((this.tFieldName(@field) != "VarPortion")) {
            this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
          } else if ((this.tFieldName(@field) == "VarPortion")) {
            this.AddToRecord(this.tGetFieldValue(@field), -1);
          }
        }
        return GetRecord(this.tFixedRecLen);
      }
      // Example: a 121-character record fills fields 0–7, because DOB ends exactly at character
      // 121. The cursor then passes the end, so Sex gets empty input. Null input makes Substring
      // throw and clears every field.
      set {
        this.PrepGetField(value);
        for (short @field = 0; @field <= (this.tFieldCount -1); @field ++) {
          if ((this.tFieldName(@field) != "VarPortion")) {
            this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
          } else if ((this.tFieldName(@field) == "VarPortion")) {
            this.tSetFieldValue(@field, this.GetField(-1));
          }
        }
      }
    }
    
    /// <summary>
    /// Values over 4 characters are cut, not trimmed; shorter ones are trimmed or padded. A null
    /// value throws on value.Length.
    /// </summary>
    public string MsgKey { 
      get { return _msgKey; }
      set { 
        if (value.Length > 4) {
          _msgKey = value.Substring(0, 4);
        } else {
          _msgKey = GetAutoTrimmedField(value, 4);
        }
      }
    }
    
    public string SenderOri { 
      get { return _senderOri; }
      set { 
        if (value.Length > 9) {
          _senderOri = value.Substring(0, 9);
        } else {
          _senderOri = GetAutoTrimmedField(value, 9);
        }
      }
    }
    
    /// <summary>
    /// 20 characters wide: a 25-character value keeps its first 20, leading spaces included.
    /// </summary>
    public string OperatorLicNumber { 
      get { return _operatorLicNumber; }
      set { 
        if (value.Length > 20) {
          _operatorLicNumber = value.Substring(0, 20);
        } else {
          _operatorLicNumber = GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    public string FirstName { 
      get { return _firstName; }
      set { 
        if (value.Length > 20) {
          _firstName = value.Substring(0, 20);
        } else {
          _firstName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    public string MiddleName { 
      get { return _middleName; }
      set { 
        if (value.Length > 20) {
          _middleName = value.Substring(0, 20);
        } else {
          _middleName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    public string LastName { 
      get { return _lastName; }
      set { 
        if (value.Length > 30) {
          _lastName = value.Substring(0, 30);
        } else {
          _lastName = GetAutoTrimmedField(value, 30);
        }
      }
    }
    
    public string SuffixName { 
      get { return _suffixName; }
      set { 
        if (value.Length > 10) {
          _suffixName = value.Substring(0, 10);
        } else {
          _suffixName = GetAutoTrimmedField(value, 10);
        }
      }
    }
    
    /// <summary>
    /// Eight characters wide; a longer value keeps its first eight, and a shorter one is padded or
    /// trimmed.
    /// </summary>
    public string DOB { 
      get { return _dOB; }
      set { 
        if (value.Length > 8) {
          _dOB = value.Substring(0, 8);
        } else {
          _dOB = GetAutoTrimmedField(value, 8);
        }
      }
    }
    
    public string Sex { 
      get { return _sex; }
      set { 
        if (value.Length > 1) {
          _sex = value.Substring(0, 1);
        } else {
          _sex = GetAutoTrimmedField(value, 1);
        }
      }
    }
    #endregion 
    #region " Private methods "
    
    /// <summary>
    /// Trim removes spaces from both ends. PadRight brings the value to fieldLength, since callers
    /// only pass values no longer than that.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
      if (_autoTrimFields) {
        return fieldValue.Trim();
      } else {
        return fieldValue.PadRight(fieldLength);
      }
    }
    
    private void PrepAddToRecord() {
      this._recordToBuild = string.Empty;
    }
    
    /// <summary>
    /// A positive fieldLength pads here; tRecBuffer passes -1 because it pads each value first.
    /// </summary>
    private void AddToRecord(string field, short fieldLength) {
      if (fieldLength > 0) {
        this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
      } else {
        this._recordToBuild = (this._recordToBuild + field);
      }
    }
    
    /// <summary>
    /// Sets the cursor to 1, so the first Substring in GetField starts at index 0.
    /// </summary>
    private void PrepGetField(string entireRecord) {
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
    }
    
    /// <summary>
    /// Takes fieldLength characters at the cursor, or the rest of the record when fieldLength is 0
    /// or less, then advances. Once the cursor passes the end, e.g. 123 after a full 122-character
    /// record, it becomes -1 and calls return empty.
    /// </summary>
    private string GetField(short fieldLength) {
      string result = string.Empty;
      try {
        if (this._nextStartField > 0) {
          if (fieldLength > 0) {
            result = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
            this._nextStartField += fieldLength;
            if (this._nextStartField > this._recordToSplit.Length) {
              this._nextStartField = -1;
            }
          } else {
            result = this._recordToSplit.Substring((this._nextStartField - 1));
            this._nextStartField = -1;
          }
        } else {
          // Done extracting fields from the record
        }
      } catch {
        // Substring threw because the record is null or too short for this width; stopping the
        // cursor empties every later field too.
        this._nextStartField = -1;
        return string.Empty;
      }
      return result;
    }
    
    /// <summary>
    /// A record shorter than smallestLength gets trailing spaces. A longer record, or a
    /// smallestLength that isn't positive, comes back unchanged.
    /// </summary>
    private string GetRecord(short smallestLength) {
      string result = string.Empty;
      if (this._recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
          result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        } else {
          result = this._recordToBuild;
        }
      } else {
        result = this._recordToBuild;
      }
      return result;
    }

    #endregion 
  }
}
