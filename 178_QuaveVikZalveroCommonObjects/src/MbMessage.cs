namespace QuaveVik.Zalvero.Common.Objects {
  using System;
  using System.Text;
  /// <summary>MbMessage is auto-generated!</summary>
  [Serializable]
  public class MbMessage : _BaseMailObject, IDisposable, IZalveroCommonObject {
    // required member variables
    private Boolean _disposed;
    private Boolean _autoTrimFields;
    private Int16 _fixedRecordLength;
    /// <summary>
    /// This byte array holds the raw record. Fields are decoded from it when RecordByteArray is
    /// assigned, and some setters write back into it.
    /// </summary>
    private Byte[] _recordByteArray;
    # region member variables for fields ...
    private Int32 _fieldCount = 12;
    private String _mbMessageId = String.Empty;
    private String _messageId = String.Empty;
    private String _addressUrlId = String.Empty;
    private String _addressType = String.Empty;
    private String _deliveryType = String.Empty;
    private String _routingType = String.Empty;
    private String _showAsRead = String.Empty;
    private String _isFollowUp = String.Empty;
    private String _isDeleted = String.Empty;
    private String _status = String.Empty;
    private String _modifiedTimeUtc = String.Empty;
    private String _modifiedUserId = String.Empty;
    # endregion member variables for fields
    /// <summary>
    /// constructor
    /// </summary>
    public MbMessage() {
      // A new object starts with a 16384-byte buffer of zero bytes.
      this._recordByteArray = new Byte[16384];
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
      // This only marks the object as disposed, and repeated calls do nothing.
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
        return this._autoTrimFields;
      }
      set {
        this._autoTrimFields = value;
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
        case 0: return "MbMessageID";
        case 1: return "MessageID";
        case 2: return "AddressURLID";
        case 3: return "AddressType";
        case 4: return "DeliveryType";
        case 5: return "RoutingType";
        case 6: return "ShowAsRead";
        case 7: return "IsFollowUp";
        case 8: return "IsDeleted";
        case 9: return "Status";
        case 10: return "ModifiedTimeUTC";
        case 11: return "ModifiedUserID";
        default: return String.Empty;
      }
    }
    /// <summary>tFieldByName: Returns the Number of the Field Name Passed into it.</summary>
    /// <param name="fieldName">the name of the field whose number you would like to receive</param>
    public Int16 tFieldByName(String fieldName) {
      switch (fieldName) {
        case "MbMessageID": return 0;
        case "MessageID": return 1;
        case "AddressURLID": return 2;
        case "AddressType": return 3;
        case "DeliveryType": return 4;
        case "RoutingType": return 5;
        case "ShowAsRead": return 6;
        case "IsFollowUp": return 7;
        case "IsDeleted": return 8;
        case "Status": return 9;
        case "ModifiedTimeUTC": return 10;
        case "ModifiedUserID": return 11;
        default: return -1;
      }
    }
    /// <summary>tFieldStartPosition: Returns the Start Position (1-based!) of the Field Number Passed into it.</summary>
    /// <param name="fieldNumber">the number of the field whose starting position you are trying to find (0-based!)</param>
    public Int16 tFieldStartPosition(Int16 fieldNumber) {
      switch (fieldNumber) {
        // These are byte offsets into RecordByteArray. Fields 6, 7 and 8 share byte 61 as bits 0,
        // 1 and 2 (see GetBitFieldIndex), and Status follows at byte 62.
        case 0: return 0;
        case 1: return 16;
        case 2: return 32;
        case 3: return 49;
        case 4: return 53;
        case 5: return 57;
        case 6: return 61;
        case 7: return 61;
        case 8: return 61;
        case 9: return 62;
        case 10: return 66;
        case 11: return 74;
        default: return 0;
      }
    }
    /// <summary>tFieldLength: Returns the Max Length of the Field Number Passed into it.</summary>
    /// <param name="fieldNumber">the number of the field whose length you would like to receive</param>
    public Int16 tFieldLength(Int16 fieldNumber) {
      // These are the byte widths passed to GetStringFromByteArray when decoding. The string
      // setters apply their own character limits, which are separate from these widths.
      switch (fieldNumber) {
        case 0: return 16;
        case 1: return 16;
        case 2: return 16;
        case 3: return 4;
        case 4: return 4;
        case 5: return 4;
        case 6: return 1;
        case 7: return 1;
        case 8: return 1;
        case 9: return 4;
        case 10: return 8;
        case 11: return 16;
        default: return 0;
      }
    }
    /// <summary>tGetFieldValue: returns the value of any field by position number</summary>
    /// <param name="fieldNumber">the number of the field whose value you would like to get</param>
    public String tGetFieldValue(Int16 fieldNumber) {
      switch (fieldNumber) {
        case 0: return this.MbMessageID;
        case 1: return this.MessageID;
        case 2: return this.AddressURLID;
        case 3: return this.AddressType;
        case 4: return this.DeliveryType;
        case 5: return this.RoutingType;
        case 6: return this.ShowAsRead;
        case 7: return this.IsFollowUp;
        case 8: return this.IsDeleted;
        case 9: return this.Status;
        case 10: return this.ModifiedTimeUtc;
        case 11: return this.ModifiedUserId;
        default: return String.Empty;
      }
    }
    /// <summary>tSetFieldValue: allows you to set the value of any field based on it's position number</summary>
    /// <param name="fieldNumber">the position number of the field whose value you wish to set</param>
    /// <param name="fieldValue">the value to be assigned to the field whose number is fieldNumber</param>
    public void tSetFieldValue(Int16 fieldNumber, String fieldValue) {
      switch (fieldNumber) {
        case 0: this.MbMessageID = fieldValue; break;
        case 1: this.MessageID = fieldValue; break;
        case 2: this.AddressURLID = fieldValue; break;
        case 3: this.AddressType = fieldValue; break;
        case 4: this.DeliveryType = fieldValue; break;
        case 5: this.RoutingType = fieldValue; break;
        case 6: this.ShowAsRead = fieldValue; break;
        case 7: this.IsFollowUp = fieldValue; break;
        case 8: this.IsDeleted = fieldValue; break;
        case 9: this.Status = fieldValue; break;
        case 10: this.ModifiedTimeUtc = fieldValue; break;
        case 11: this.ModifiedUserId = fieldValue; break;
      }
    }
    /// <summary>tClearRec: clears all fields in the object</summary>
    public void tClearRec() {
      for (Int16 i = 0; i <= this.tFieldCount - 1; i++) {
        this.tSetFieldValue(i, String.Empty);
      }
    }
    /// <summary>tClone: accepts an object parameter and copies its data into the current</summary>
    public void tClone(Object sourceRecObj) {
      try {
        if (sourceRecObj != null) {
          if (sourceRecObj.GetType().Name == this.GetType().Name) {
            // A copy of the source's array is assigned, so each object holds its own array.
            // Assigning it also re-decodes every field.
            this.RecordByteArray = (Byte[])((Byte[])this.GetType().GetProperty("RecordByteArray").GetValue(sourceRecObj, null)).Clone();
          } else {
            this.RecordByteArray = new Byte[0];
          }
        } else {
          this.RecordByteArray = new Byte[0];
        }
      } catch {
        this.RecordByteArray = new Byte[0];
      }
    }
    /// <summary>tRecBuffer property: to be used for get and set record operations</summary>
    public String tRecBuffer {
      get {
        // The whole buffer is decoded as UTF-8, zero bytes included. A fresh object therefore
        // yields 16384 characters.
        return Encoding.UTF8.GetString(this.RecordByteArray);
      }
      set {
        // A null value throws NullReferenceException here, and the exception is not caught.
        // Characters outside ASCII take more than one byte, so character positions in the string
        // do not match the byte offsets in tFieldStartPosition.
        this.RecordByteArray = Encoding.UTF8.GetBytes(value.ToCharArray());
      }
    }
    /// <summary>tFixedRecLen: returns the fixed record length of this object</summary>
    public Int16 tFixedRecLen {
      get {
        return this._fixedRecordLength;
      }
    }
    public Byte[] RecordByteArray {
      get {
        return this._recordByteArray;
      }
      set {
        // The buffer must be stored before decoding, because setters such as MbMessageID and
        // Status write back into _recordByteArray through ref. Storing it first makes those writes
        // land in the new buffer.
        this._recordByteArray = value;
        for (Int16 i = 0; i < this.tFieldCount; i++) {
          this.tSetFieldValue(i, this.GetStringFromByteArray(_recordByteArray, this.tFieldStartPosition(i), this.tFieldLength(i), this.GetFieldType(i), this.GetBitFieldIndex(i)));
        }
      }
    }
    /// <summary>
    /// This storage kind controls both decoding in RecordByteArray and encoding in the setters that
    /// write back. It must stay in step with tFieldStartPosition.
    /// </summary>
    private QuaveVik.Zalvero.Common.Enumerations.BtrDataType GetFieldType(Int16 fieldNumber) {
      switch (fieldNumber) {
        case 0: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.ZString;
        case 1: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.ZString;
        case 2: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.ZString;
        case 3: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.NullTerminatedString;
        case 4: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.NullTerminatedString;
        case 5: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.NullTerminatedString;
        case 6: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.BitField;
        case 7: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.BitField;
        case 8: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.BitField;
        case 9: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.NullTerminatedString;
        case 10: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.DateTime;
        case 11: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.ZString;
        default: return QuaveVik.Zalvero.Common.Enumerations.BtrDataType.Unknown;
      }
    }
    /// <summary>
    /// Only the three flag fields have a bit index. A value of -1 means the field is not stored as
    /// a bit.
    /// </summary>
    private Int16 GetBitFieldIndex(Int16 fieldNumber) {
      switch (fieldNumber) {
        case 0: return -1;
        case 1: return -1;
        case 2: return -1;
        case 3: return -1;
        case 4: return -1;
        case 5: return -1;
        case 6: return 0;
        case 7: return 1;
        case 8: return 2;
        case 9: return -1;
        case 10: return -1;
        case 11: return -1;
        default: return -1;
      }
    }
    /// <summary>MbMessageID property</summary>
    public String MbMessageID {
      get {
        return this._mbMessageId;
      }
      set {
        // Of the setters, only MbMessageID, ShowAsRead and Status write back into the byte record.
        // Changing any other field alters only its string value, and RecordByteArray and
        // tRecBuffer do not reflect the change.
        if (value.Length > 36) {
          this._mbMessageId = value.Substring(0, 36);
        } else {
          this._mbMessageId = GetAutoTrimmedField(value, 36);
        }
        // The value is written as a ZString at byte 0. It uses the already cut or padded value,
        // not the raw input.
        this.SetByteArrayFromString(ref this._recordByteArray, this._mbMessageId, this.tFieldStartPosition(0), this.GetFieldType(0), -1, -1);
      }
    }
    /// <summary>MessageID property</summary>
    public String MessageID {
      get {
        return this._messageId;
      }
      set {
        if (value.Length > 36) {
          this._messageId = value.Substring(0, 36);
        } else {
          this._messageId = GetAutoTrimmedField(value, 36);
        }
      }
    }
    /// <summary>AddressURLID property</summary>
    public String AddressURLID {
      get {
        return this._addressUrlId;
      }
      set {
        if (value.Length > 36) {
          this._addressUrlId = value.Substring(0, 36);
        } else {
          this._addressUrlId = GetAutoTrimmedField(value, 36);
        }
      }
    }
    /// <summary>AddressType property</summary>
    public String AddressType {
      get {
        return this._addressType;
      }
      set {
        if (value.Length > 4) {
          this._addressType = value.Substring(0, 4);
        } else {
          this._addressType = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>DeliveryType property</summary>
    public String DeliveryType {
      get {
        return this._deliveryType;
      }
      set {
        if (value.Length > 4) {
          this._deliveryType = value.Substring(0, 4);
        } else {
          this._deliveryType = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>RoutingType property</summary>
    public String RoutingType {
      get {
        return this._routingType;
      }
      set {
        if (value.Length > 4) {
          this._routingType = value.Substring(0, 4);
        } else {
          this._routingType = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>ShowAsRead property</summary>
    public String ShowAsRead {
      get {
        return this._showAsRead;
      }
      set {
        if (value.Length > 1) {
          this._showAsRead = value.Substring(0, 1);
        } else {
          this._showAsRead = GetAutoTrimmedField(value, 1);
        }
        // The value is written as bit 0 of byte 61, which it shares with IsFollowUp (bit 1) and
        // IsDeleted (bit 2).
        this.SetByteArrayFromString(ref this._recordByteArray, this._showAsRead, this.tFieldStartPosition(6), this.GetFieldType(6), this.GetBitFieldIndex(6), -1);
      }
    }
    /// <summary>IsFollowUp property</summary>
    public String IsFollowUp {
      get {
        return this._isFollowUp;
      }
      set {
        if (value.Length > 1) {
          this._isFollowUp = value.Substring(0, 1);
        } else {
          this._isFollowUp = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>IsDeleted property</summary>
    public String IsDeleted {
      get {
        return this._isDeleted;
      }
      set {
        if (value.Length > 1) {
          this._isDeleted = value.Substring(0, 1);
        } else {
          this._isDeleted = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>Status property</summary>
    public String Status {
      get {
        return this._status;
      }
      set {
        if (value.Length > 4) {
          this._status = value.Substring(0, 4);
        } else {
          this._status = GetAutoTrimmedField(value, 4);
        }
        // The value is written as a null-terminated string at byte 62, immediately after the
        // shared flag byte.
        this.SetByteArrayFromString(ref this._recordByteArray, this._status, this.tFieldStartPosition(9), this.GetFieldType(9), -1, -1);
      }
    }
    /// <summary>ModifiedTimeUTC property</summary>
    public String ModifiedTimeUtc {
      get {
        return this._modifiedTimeUtc;
      }
      set {
        if (value.Length > 17) {
          this._modifiedTimeUtc = value.Substring(0, 17);
        } else {
          this._modifiedTimeUtc = GetAutoTrimmedField(value, 17);
        }
      }
    }
    /// <summary>ModifiedUserID property</summary>
    public String ModifiedUserId {
      get {
        return this._modifiedUserId;
      }
      set {
        if (value.Length > 36) {
          this._modifiedUserId = value.Substring(0, 36);
        } else {
          this._modifiedUserId = GetAutoTrimmedField(value, 36);
        }
      }
    }
    # endregion tField...
  }
}
