#pragma warning disable 1591

using System;
using ZalveroCommon = QuaveVik.Zalvero.Common;
using ZalveroCommonEnums = QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {

  /// <summary>
  /// It defines the fields in the Issue record and allows managing them.
  /// </summary>
  ///
   [Serializable()]
    public class Issue :IDisposable, IZalveroCommonObject {
///
/// Field Elements of Issue Begins here
///
    private bool _disposed;
    /// <summary>
    /// When false, stored fields are right-padded with spaces to their full width. When true, they
    /// are trimmed, and the buffer getter restores the width.
    /// </summary>
    private bool _autoTrimFields;
    // Define the fixed record length for this object.
    private short _fixedRecordLength = 660;

    // Define the number of defined fields in this object.
    private int _fieldCount = 19;

    // This structure locally defines all fields in this object.
    private string _issueID = String.Empty;
    private string _customerID = String.Empty;
    private string _typeCode = String.Empty;
    private string _commentsListID = String.Empty;
    private string _urgencyCode = String.Empty;
    private string _kBItemID = String.Empty;
    private string _summary = String.Empty;
    private string _lastStatusCode = String.Empty;
    private string _createdDate = String.Empty;
    private string _createdTime = String.Empty;
    private string _modifiedDate = String.Empty;
    private string _modifiedTime = String.Empty;
    private string _createdID = String.Empty;
    private string _modifiedID = String.Empty;
    private string _fromEmail = String.Empty;
    private string _forWebYN = String.Empty;
    private string _nFReqID = String.Empty;
    private string _filler = String.Empty;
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
    // End of Field Elements of Issue
    //


    /// <summary>
    /// Constructor for the Issue class.
    /// </summary>
    public Issue () {
    }

    //
    // Field Properties of Issue Begin Here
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
        // the new mode. This trims the stored values or pads them back to full width, and
        // VarPortion is copied unchanged.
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
          // their width here, so a trimmed value still fills its whole slot, and each field lands
          // at the offset tFieldStartPosition gives.
          if (tFieldName(fieldNumber) != "VarPortion") {
            // The field is fixed length (not 1D variable-length) and can be safely stringed together to build a single record
            AddToRecord(tGetFieldValue(fieldNumber).PadRight(Convert.ToInt32(tFieldLength(fieldNumber))), Convert.ToInt16(-1));
          }
          else if(tFieldName(fieldNumber) == "VarPortion") {
            // VarPortion is appended with no padding, so the buffer is 660 characters plus the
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
      // Fields are read strictly in order. A value that ends inside a field leaves that field and
      // all later ones empty, and a null value leaves every field empty. Those empty values are
      // then padded by the setters unless auto-trim is on.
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
    /// The integer index assigned to a specific Issue.
    /// </summary>
    public String IssueID {
      get { return _issueID; }
      // Each fixed-width setter below cuts a longer value to the field width without trimming,
      // even when auto-trim is on. A shorter value goes through GetAutoTrimmedField. A null value
      // throws at value.Length. Example: IssueID given "12345" stores "1234".
      set {
        if(value.Length > 4) {
          _issueID = value.Substring(0, 4);
        }
        else {
          _issueID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link field to initiator's CustomerID
    /// </summary>
    public String CustomerID {
      get { return _customerID; }
      set {
        if(value.Length > 4) {
          _customerID = value.Substring(0, 4);
        }
        else {
          _customerID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link field to Issue Type Lookup List (i.e., Support, Sales, etc.)
    /// </summary>
    public String TypeCode {
      get { return _typeCode; }
      set {
        if(value.Length > 4) {
          _typeCode = value.Substring(0, 4);
        }
        else {
          _typeCode = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link field to the description entries associated with issue.
    /// </summary>
    public String CommentsListID {
      get { return _commentsListID; }
      set {
        if(value.Length > 4) {
          _commentsListID = value.Substring(0, 4);
        }
        else {
          _commentsListID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link field to Urgency Code List (i.e., High, Medium, Low)
    /// </summary>
    public String UrgencyCode {
      get { return _urgencyCode; }
      set {
        if(value.Length > 4) {
          _urgencyCode = value.Substring(0, 4);
        }
        else {
          _urgencyCode = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link Field to the KB Listing (if KB was used)
    /// </summary>
    public String KBItemID {
      get { return _kBItemID; }
      set {
        if(value.Length > 4) {
          _kBItemID = value.Substring(0, 4);
        }
        else {
          _kBItemID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Summary of the issue (as entered by person posting)
    /// </summary>
    public String Summary {
      get { return _summary; }
      set {
        if(value.Length > 100) {
          _summary = value.Substring(0, 100);
        }
        else {
          _summary = GetAutoTrimmedField(value, 100);
        }
      }
    }
    /// <summary>
    /// Link to the Status Code List (i.e., opened,pending, cancelled, closed)
    /// </summary>
    public String LastStatusCode {
      get { return _lastStatusCode; }
      set {
        if(value.Length > 4) {
          _lastStatusCode = value.Substring(0, 4);
        }
        else {
          _lastStatusCode = GetAutoTrimmedField(value, 4);
        }
      }
    }
    public String CreatedDate {
      get { return _createdDate; }
      set {
        if(value.Length > 8) {
          _createdDate = value.Substring(0, 8);
        }
        else {
          _createdDate = GetAutoTrimmedField(value, 8);
        }
      }
    }
    public String CreatedTime {
      get { return _createdTime; }
      set {
        if(value.Length > 4) {
          _createdTime = value.Substring(0, 4);
        }
        else {
          _createdTime = GetAutoTrimmedField(value, 4);
        }
      }
    }
    public String ModifiedDate {
      get { return _modifiedDate; }
      set {
        if(value.Length > 8) {
          _modifiedDate = value.Substring(0, 8);
        }
        else {
          _modifiedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }
    public String ModifiedTime {
      get { return _modifiedTime; }
      set {
        if(value.Length > 4) {
          _modifiedTime = value.Substring(0, 4);
        }
        else {
          _modifiedTime = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link to Customer Contact UID submitting original entry.
    /// </summary>
    public String CreatedID {
      get { return _createdID; }
      set {
        if(value.Length > 4) {
          _createdID = value.Substring(0, 4);
        }
        else {
          _createdID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Link to Customer Contact UID submitting latest entry.
    /// </summary>
    public String ModifiedID {
      get { return _modifiedID; }
      set {
        if(value.Length > 4) {
          _modifiedID = value.Substring(0, 4);
        }
        else {
          _modifiedID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Type of email (lowercase i)
    /// </summary>
    public String FromEmail {
      get { return _fromEmail; }
      set {
        if(value.Length > 1) {
          _fromEmail = value.Substring(0, 1);
        }
        else {
          _fromEmail = GetAutoTrimmedField(value, 1);
        }
      }
    }
    public String ForWebYN {
      get { return _forWebYN; }
      set {
        if(value.Length > 1) {
          _forWebYN = value.Substring(0, 1);
        }
        else {
          _forWebYN = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    /// Link to CICAD unique identifier issue request
    /// </summary>
    public String NFReqID {
      get { return _nFReqID; }
      set {
        if(value.Length > 4) {
          _nFReqID = value.Substring(0, 4);
        }
        else {
          _nFReqID = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    /// Space held for functionality expansion
    /// </summary>
    public String Filler {
      get { return _filler; }
      set {
        if(value.Length > 494) {
          _filler = value.Substring(0, 494);
        }
        else {
          _filler = GetAutoTrimmedField(value, 494);
        }
      }
    }
    /// <summary>
    /// This field has no width cap and no trimming or padding. Whatever follows offset 660 in a
    /// buffer lands here.
    /// </summary>
    public String VarPortion  {
      get { return _varPortion; }
      set { _varPortion = value; }
    }
    // End of Field Properties of Issue

    //
    // Methods of Issue Begin Here
    //

    /// <summary>
    /// Dispose the Issue and recover the resources used.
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
      // Field numbers 0 to 18 follow buffer order. The same numbering must hold in every field
      // table below and in _fieldCount. Any other number returns an empty string.
      switch (fieldNumber) {
        case 0:
          return "IssueID";
        case 1:
          return "CustomerID";
        case 2:
          return "TypeCode";
        case 3:
          return "CommentsListID";
        case 4:
          return "UrgencyCode";
        case 5:
          return "KBItemID";
        case 6:
          return "Summary";
        case 7:
          return "LastStatusCode";
        case 8:
          return "CreatedDate";
        case 9:
          return "CreatedTime";
        case 10:
          return "ModifiedDate";
        case 11:
          return "ModifiedTime";
        case 12:
          return "CreatedID";
        case 13:
          return "ModifiedID";
        case 14:
          return "FromEmail";
        case 15:
          return "ForWebYN";
        case 16:
          return "NFReqID";
        case 17:
          return "Filler";
        case 18:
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
        case "IssueID":
          return 0;
        case "CustomerID":
          return 1;
        case "TypeCode":
          return 2;
        case "CommentsListID":
          return 3;
        case "UrgencyCode":
          return 4;
        case "KBItemID":
          return 5;
        case "Summary":
          return 6;
        case "LastStatusCode":
          return 7;
        case "CreatedDate":
          return 8;
        case "CreatedTime":
          return 9;
        case "ModifiedDate":
          return 10;
        case "ModifiedTime":
          return 11;
        case "CreatedID":
          return 12;
        case "ModifiedID":
          return 13;
        case "FromEmail":
          return 14;
        case "ForWebYN":
          return 15;
        case "NFReqID":
          return 16;
        case "Filler":
          return 17;
        case "VarPortion":
          return 18;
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
      // These are zero-based offsets, each the previous start plus the previous length. Summary at
      // 24 takes 100 characters, so LastStatusCode starts at 124, and VarPortion at 660 equals
      // tFixedRecLen. tRecBuffer walks the fields by length and does not read this table.
      switch (fieldNumber) {
        case 0:
          return 0;
        case 1:
          return 4;
        case 2:
          return 8;
        case 3:
          return 12;
        case 4:
          return 16;
        case 5:
          return 20;
        case 6:
          return 24;
        case 7:
          return 124;
        case 8:
          return 128;
        case 9:
          return 136;
        case 10:
          return 140;
        case 11:
          return 148;
        case 12:
          return 152;
        case 13:
          return 156;
        case 14:
          return 160;
        case 15:
          return 161;
        case 16:
          return 162;
        case 17:
          return 166;
        case 18:
          return 660;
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
      // The lengths of fields 0 to 17 add up to 660, the fixed record length. The buffer code
      // never reads the VarPortion length.
      switch (fieldNumber) {
        case 0:
          return 4;
        case 1:
          return 4;
        case 2:
          return 4;
        case 3:
          return 4;
        case 4:
          return 4;
        case 5:
          return 4;
        case 6:
          return 100;
        case 7:
          return 4;
        case 8:
          return 8;
        case 9:
          return 4;
        case 10:
          return 8;
        case 11:
          return 4;
        case 12:
          return 4;
        case 13:
          return 4;
        case 14:
          return 1;
        case 15:
          return 1;
        case 16:
          return 4;
        case 17:
          return 494;
        case 18:
          // 660 plus 15724 gives 16384. The VarPortion property does not enforce this length.
          return 15724;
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
          return IssueID;
        case 1:
          return CustomerID;
        case 2:
          return TypeCode;
        case 3:
          return CommentsListID;
        case 4:
          return UrgencyCode;
        case 5:
          return KBItemID;
        case 6:
          return Summary;
        case 7:
          return LastStatusCode;
        case 8:
          return CreatedDate;
        case 9:
          return CreatedTime;
        case 10:
          return ModifiedDate;
        case 11:
          return ModifiedTime;
        case 12:
          return CreatedID;
        case 13:
          return ModifiedID;
        case 14:
          return FromEmail;
        case 15:
          return ForWebYN;
        case 16:
          return NFReqID;
        case 17:
          return Filler;
        case 18:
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
      // Numbers outside 0 to 18 are ignored without error. A null value throws for every
      // fixed-width field, while VarPortion accepts it.
      switch (fieldNumber) {
        case 0:
          IssueID = fieldValue;
          break;
        case 1:
          CustomerID = fieldValue;
          break;
        case 2:
          TypeCode = fieldValue;
          break;
        case 3:
          CommentsListID = fieldValue;
          break;
        case 4:
          UrgencyCode = fieldValue;
          break;
        case 5:
          KBItemID = fieldValue;
          break;
        case 6:
          Summary = fieldValue;
          break;
        case 7:
          LastStatusCode = fieldValue;
          break;
        case 8:
          CreatedDate = fieldValue;
          break;
        case 9:
          CreatedTime = fieldValue;
          break;
        case 10:
          ModifiedDate = fieldValue;
          break;
        case 11:
          ModifiedTime = fieldValue;
          break;
        case 12:
          CreatedID = fieldValue;
          break;
        case 13:
          ModifiedID = fieldValue;
          break;
        case 14:
          FromEmail = fieldValue;
          break;
        case 15:
          ForWebYN = fieldValue;
          break;
        case 16:
          NFReqID = fieldValue;
          break;
        case 17:
          Filler = fieldValue;
          break;
        case 18:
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
      // Trim removes leading as well as trailing whitespace.
      if (_autoTrimFields) {
        return fieldValue.Trim();
      }
      // PadRight never shortens a string, so callers cut over-long values first. Example: "AB"
      // with width 4 becomes "AB  ".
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
        // Padding here widens but never cuts, so the field must already fit fieldLength.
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
            // Example: after IssueID the position moves from 1 to 5, so CustomerID is read from
            // index 4.
            _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
            // For a 660-character buffer, Filler ends exactly at the end, position 661 becomes -1,
            // and VarPortion comes back empty.
            if (_nextStartField > _recordToSplit.Length) {
              // Field overlaps end of buffer
              _nextStartField = -1;
            }
          }
          // Otherwise the length is zero or lower, return the remainder of the record and invalidate the _NextStartField pointer
          else {
            // Example: a 700-character buffer yields a 40-character VarPortion.
            returnValue = _recordToSplit.Substring(Convert.ToInt32((_nextStartField - 1)));
            _nextStartField = -1;
          }
        }
      } catch {
        // Mark the _NextStartField invalidated
        _nextStartField = -1;
        // A field that is only partly present is dropped. With a 130-character buffer, the fields
        // through LastStatusCode (ending at 128) are read. CreatedDate (128 to 136) then throws,
        // and it and every later field come back empty.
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
          // Example: a 300-character record is padded with spaces to 660.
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
    // End of Methods of Issue
    //
  }
  }

#pragma warning restore 1591
