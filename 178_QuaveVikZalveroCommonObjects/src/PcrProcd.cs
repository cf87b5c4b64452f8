using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This object represents a record in the PcrProcd table. It provides an 
    /// abstract representation of this record and implements the IZalveroCommonObject
    /// interface.
    /// </summary>
    // ReSharper disable InconsistentNaming
    [Serializable]
    public class PcrProcd : IDisposable, IZalveroCommonObject
    // ReSharper restore InconsistentNaming
    {

        #region Local Members
        
        /// <summary>
        /// The widths in tFieldLength add up to this value
        /// (20+5+10+100+8+4+1+20+3+1+5+7+5+20+8+4+7+8+4+7+5+15+480 = 747). A built record is
        /// therefore exactly 747 characters, and changing any width means changing this value as
        /// well.
        /// </summary>
        private short _fixedRecordLength = 747;
        /// <summary>
        /// The loops in tRecBuffer and tClearRec visit field numbers 0 to _fieldCount - 1. This
        /// count must match the cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, or fields will be skipped or read as empty.
        /// </summary>
        private int _fieldCount = 23;
        
        
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = String.Empty;
        /// <summary>
        /// This is a 1-based read position into _recordToSplit, so the first field starts at 1. A
        /// value of -1 means parsing has stopped, and every later GetField call returns an empty
        /// string.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = String.Empty;

        private string _pcrNum = String.Empty;
        private string _seq = String.Empty;
        private string _procedureID = String.Empty;
        private string _procedureName = String.Empty;
        private string _procedureDate = String.Empty;
        private string _procedureTime = String.Empty;
        private string _performedPriorYN = String.Empty;
        private string _equiptmentSize = String.Empty;
        private string _attempts = String.Empty;
        private string _successYN = String.Empty;
        private string _response = String.Empty;
        private string _crewMemberID = String.Empty;
        private string _authorization = String.Empty;
        private string _authorizingPhysician = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _stateCode = String.Empty;
        private string _stateID = String.Empty;
        private string _filler = String.Empty;
        #endregion


        #region Public Members

        /// <summary>
        /// Gets or sets the AutoTrimField flag that automatically trims fields
        /// as they are set. This allows you to sett fields to a 'punched' value, where the
        /// field is padded out to its full fixed-record width. This property defaults to 'False'.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
                }
            set {
                // Force a trim of each current member set
                _autoTrimFields = value;
                // Reading the buffer and writing it back sends every field through its setter
                // again under the new flag. Turning the flag on trims the stored values, and
                // turning it off pads them back to full width. The flag must be assigned first, or
                // the round trip would apply the old setting.
                tRecBuffer = tRecBuffer;
                }
            }


        /// <summary>
        /// This property represents the value of the fieldCount member defined for this
        /// object. 
        /// </summary>
        public int tFieldCount {
            get {
                return _fieldCount;
                }
            }


        /// <summary>
        /// This property returns the value of the fixedRecordLength member 
        /// defined for this object. If this value is zero, then that means
        /// that the record is variable length and should have the recordLength
        /// property set, or the autoWriteFixed property set to true in the 
        /// calling layer.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
                }
            }


        /// <summary>
        /// This property gets or sets the entire record buffer for this object. As you
        /// set a record buffer, the members will be automatically set themselves. Conversely,
        /// as you set the individual fields, the buffer is automatically built for you. Both
        /// operations occur on the fly.
        /// </summary>
        public string tRecBuffer {
            // Building and parsing share the instance fields _recordToBuild, _recordToSplit and
            // _nextStartField. One instance must not read and write tRecBuffer on two threads at
            // once.
            get {
                // Initialize a new record
                PrepAddToRecord();
                
                // Loop through all fields and put them in the record
                for (short intField = 0; intField <= tFieldCount - 1; intField++) {
                    if (tFieldName(intField) != "VarPortion") {
                        // Each value is padded to its width, so every field lands at the offset
                        // given by tFieldStartPosition. PadRight never shortens a value. That is
                        // why the field setters must cap each value at its width, or every later
                        // field would shift.
                        AddToRecord(tGetFieldValue(intField).PadRight(tFieldLength(intField)), tFieldLength(intField));
                        }
                    else if (tFieldName(intField) == "VarPortion") {
                        AddToRecord(tGetFieldValue(intField), -1);
                        }
                    }
                
                // Return result padded out to defined fixed length (if required)
                return GetRecord(tFixedRecLen);
                }
            // Fields are read in order, and each one goes through its property setter, so
            // truncation and AutoTrimFields apply. Characters past position 747 are ignored. A
            // short or null record fills only the fields that fit completely, and every other
            // field is set to empty.
            set {
                
                // Prescan method
                PrepGetField(value);
                
                // Loop through all fields and retrieve them from the record
                for (short intField = 0; intField <= tFieldCount - 1; intField++) {
                    if (tFieldName(intField) != "VarPortion") {
                        tSetFieldValue(intField, GetField(tFieldLength(intField)));
                        }
                    else if (tFieldName(intField) == "VarPortion") {
                        tSetFieldValue(intField, GetField(-1));
                        }
                    }
                }
            }

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Corresponds to the 'pcrNum' field from the 'PcrProcd' database table.
        /// </summary>
        public string pcrNum {
            get {
                return _pcrNum;
                }
            set {
                // A null value throws here. A value longer than the width keeps its first 20
                // characters as they are. A shorter value, or one of exactly 20, goes through
                // GetAutoTrimmedField. Every field setter below follows this pattern, using the
                // width its field has in tFieldLength.
                if (value.Length > 20) {
                    _pcrNum = value.Substring(0, 20);
                    }
                else {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'seq' field from the 'PcrProcd' database table.
        /// </summary>
        public string seq {
            get {
                return _seq;
                }
            set {
                if (value.Length > 5) {
                    _seq = value.Substring(0, 5);
                    }
                else {
                    _seq = GetAutoTrimmedField(value, 5);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'procedureID' field from the 'PcrProcd' database table.
        /// </summary>
        public string procedureID {
            get {
                return _procedureID;
                }
            set {
                if (value.Length > 10) {
                    _procedureID = value.Substring(0, 10);
                    }
                else {
                    _procedureID = GetAutoTrimmedField(value, 10);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'procedureName' field from the 'PcrProcd' database table.
        /// </summary>
        public string procedureName {
            get {
                return _procedureName;
                }
            set {
                if (value.Length > 100) {
                    _procedureName = value.Substring(0, 100);
                    }
                else {
                    _procedureName = GetAutoTrimmedField(value, 100);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'procedureDate' field from the 'PcrProcd' database table.
        /// </summary>
        public string procedureDate {
            get {
                return _procedureDate;
                }
            set {
                if (value.Length > 8) {
                    _procedureDate = value.Substring(0, 8);
                    }
                else {
                    _procedureDate = GetAutoTrimmedField(value, 8);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'procedureTime' field from the 'PcrProcd' database table.
        /// </summary>
        public string procedureTime {
            get {
                return _procedureTime;
                }
            set {
                if (value.Length > 4) {
                    _procedureTime = value.Substring(0, 4);
                    }
                else {
                    _procedureTime = GetAutoTrimmedField(value, 4);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'performedPriorYN' field from the 'PcrProcd' database table.
        /// </summary>
        public string performedPriorYN {
            get {
                return _performedPriorYN;
                }
            set {
                if (value.Length > 1) {
                    _performedPriorYN = value.Substring(0, 1);
                    }
                else {
                    _performedPriorYN = GetAutoTrimmedField(value, 1);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'equiptmentSize' field from the 'PcrProcd' database table.
        /// </summary>
        public string equiptmentSize {
            get {
                return _equiptmentSize;
                }
            set {
                if (value.Length > 20) {
                    _equiptmentSize = value.Substring(0, 20);
                    }
                else {
                    _equiptmentSize = GetAutoTrimmedField(value, 20);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'attempts' field from the 'PcrProcd' database table.
        /// </summary>
        public string attempts {
            get {
                return _attempts;
                }
            set {
                if (value.Length > 3) {
                    _attempts = value.Substring(0, 3);
                    }
                else {
                    _attempts = GetAutoTrimmedField(value, 3);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'successYN' field from the 'PcrProcd' database table.
        /// </summary>
        public string successYN {
            get {
                return _successYN;
                }
            set {
                if (value.Length > 1) {
                    _successYN = value.Substring(0, 1);
                    }
                else {
                    _successYN = GetAutoTrimmedField(value, 1);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'response' field from the 'PcrProcd' database table.
        /// </summary>
        public string response {
            get {
                return _response;
                }
            set {
                if (value.Length > 5) {
                    _response = value.Substring(0, 5);
                    }
                else {
                    _response = GetAutoTrimmedField(value, 5);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'crewMemberID' field from the 'PcrProcd' database table.
        /// </summary>
        public string crewMemberID {
            get {
                return _crewMemberID;
                }
            set {
                if (value.Length > 7) {
                    _crewMemberID = value.Substring(0, 7);
                    }
                else {
                    _crewMemberID = GetAutoTrimmedField(value, 7);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'authorization' field from the 'PcrProcd' database table.
        /// </summary>
        public string authorization {
            get {
                return _authorization;
                }
            set {
                if (value.Length > 5) {
                    _authorization = value.Substring(0, 5);
                    }
                else {
                    _authorization = GetAutoTrimmedField(value, 5);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'authorizingPhysician' field from the 'PcrProcd' database table.
        /// </summary>
        public string authorizingPhysician {
            get {
                return _authorizingPhysician;
                }
            set {
                if (value.Length > 20) {
                    _authorizingPhysician = value.Substring(0, 20);
                    }
                else {
                    _authorizingPhysician = GetAutoTrimmedField(value, 20);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'CreatedDate' field from the 'PcrProcd' database table.
        /// </summary>
        public string CreatedDate {
            get {
                return _createdDate;
                }
            set {
                if (value.Length > 8) {
                    _createdDate = value.Substring(0, 8);
                    }
                else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'CreatedTime' field from the 'PcrProcd' database table.
        /// </summary>
        public string CreatedTime {
            get {
                return _createdTime;
                }
            set {
                if (value.Length > 4) {
                    _createdTime = value.Substring(0, 4);
                    }
                else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'CreatedID' field from the 'PcrProcd' database table.
        /// </summary>
        public string CreatedID {
            get {
                return _createdID;
                }
            set {
                if (value.Length > 7) {
                    _createdID = value.Substring(0, 7);
                    }
                else {
                    _createdID = GetAutoTrimmedField(value, 7);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'modifiedDate' field from the 'PcrProcd' database table.
        /// </summary>
        public string modifiedDate {
            get {
                return _modifiedDate;
                }
            set {
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                    }
                else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'modifiedTime' field from the 'PcrProcd' database table.
        /// </summary>
        public string modifiedTime {
            get {
                return _modifiedTime;
                }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                    }
                else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'modifiedID' field from the 'PcrProcd' database table.
        /// </summary>
        public string modifiedID {
            get {
                return _modifiedID;
                }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                    }
                else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'StateCode' field from the 'PcrProcd' database table.
        /// </summary>
        public string StateCode {
            get {
                return _stateCode;
                }
            set {
                if (value.Length > 5) {
                    _stateCode = value.Substring(0, 5);
                    }
                else {
                    _stateCode = GetAutoTrimmedField(value, 5);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'StateID' field from the 'PcrProcd' database table.
        /// </summary>
        public string StateID {
            get {
                return _stateID;
                }
            set {
                if (value.Length > 15) {
                    _stateID = value.Substring(0, 15);
                    }
                else {
                    _stateID = GetAutoTrimmedField(value, 15);
                    }
                }
            }


        /// <summary>
        /// Corresponds to the 'filler' field from the 'PcrProcd' database table.
        /// </summary>
        public string filler {
            get {
                return _filler;
                }
            set {
                // This width (480) brings the record to 747. The filler field starts at 267 and
                // ends at the last position of the record.
                if (value.Length > 480) {
                    _filler = value.Substring(0, 480);
                    }
                else {
                    _filler = GetAutoTrimmedField(value, 480);
                    }
                }
            }
        // ReSharper restore InconsistentNaming
        #endregion


        #region Constructors


        /// <summary>
        /// Default constructor
        /// </summary>
        public PcrProcd() {
            }
        #endregion


        #region IDisposable Implementation


        /// <summary>
        /// Public override of IDisposable Method
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            }


        /// <summary>
        /// Private implementation of the Dispose pattern. This object holds no
        /// managed or unmanaged resources, so it only flags itself as disposed.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing) {
            // Check to see if Dispose has already been called.
            if (!this._disposed) {

                // Flag Us as Disposed
                this._disposed = true;
                }
            }
        #endregion


        #region Local Methods


        /// <summary>
        /// Local method used to determine the name for a given field number
        /// </summary>
        /// <param name="fieldNumber">Number of field to retrieve.</param>
        public string tFieldName(short fieldNumber) {
            // The case order defines the field order in the record. Each name must match its
            // property and its case in tFieldByName. Unknown numbers return an empty string.
            switch (fieldNumber) {
                case 0:
                    return "pcrNum";
                case 1:
                    return "seq";
                case 2:
                    return "procedureID";
                case 3:
                    return "procedureName";
                case 4:
                    return "procedureDate";
                case 5:
                    return "procedureTime";
                case 6:
                    return "performedPriorYN";
                case 7:
                    return "equiptmentSize";
                case 8:
                    return "attempts";
                case 9:
                    return "successYN";
                case 10:
                    return "response";
                case 11:
                    return "crewMemberID";
                case 12:
                    return "authorization";
                case 13:
                    return "authorizingPhysician";
                case 14:
                    return "CreatedDate";
                case 15:
                    return "CreatedTime";
                case 16:
                    return "CreatedID";
                case 17:
                    return "modifiedDate";
                case 18:
                    return "modifiedTime";
                case 19:
                    return "modifiedID";
                case 20:
                    return "StateCode";
                case 21:
                    return "StateID";
                case 22:
                    return "filler";
                default:
                    return string.Empty;
                }
            }


        /// <summary>
        /// Local method used to determine the field number for a given field name
        /// </summary>
        /// <param name="fieldName">Name of field to retrieve.</param>
        public short tFieldByName(string fieldName) {
            // Matching is exact and case-sensitive, so "PcrNum" returns -1 rather than 0.
            switch (fieldName) {
                case "pcrNum":
                    return 0;
                case "seq":
                    return 1;
                case "procedureID":
                    return 2;
                case "procedureName":
                    return 3;
                case "procedureDate":
                    return 4;
                case "procedureTime":
                    return 5;
                case "performedPriorYN":
                    return 6;
                case "equiptmentSize":
                    return 7;
                case "attempts":
                    return 8;
                case "successYN":
                    return 9;
                case "response":
                    return 10;
                case "crewMemberID":
                    return 11;
                case "authorization":
                    return 12;
                case "authorizingPhysician":
                    return 13;
                case "CreatedDate":
                    return 14;
                case "CreatedTime":
                    return 15;
                case "CreatedID":
                    return 16;
                case "modifiedDate":
                    return 17;
                case "modifiedTime":
                    return 18;
                case "modifiedID":
                    return 19;
                case "StateCode":
                    return 20;
                case "StateID":
                    return 21;
                case "filler":
                    return 22;
                default:
                    return -1;
                }
            }


        /// <summary>
        /// Local method used to return the starting position of a given field number
        /// </summary>
        /// <param name="fieldNumber">Number of field to retrieve the starting position for</param>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the 0-based sum of the widths before it. For example, field 3 starts
            // at 20+5+10 = 35. Parsing in tRecBuffer does not consult these values, so they must
            // be kept in step with tFieldLength by hand. An unknown field number returns 0, the
            // same as field 0.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 35;
                case 4:
                    return 135;
                case 5:
                    return 143;
                case 6:
                    return 147;
                case 7:
                    return 148;
                case 8:
                    return 168;
                case 9:
                    return 171;
                case 10:
                    return 172;
                case 11:
                    return 177;
                case 12:
                    return 184;
                case 13:
                    return 189;
                case 14:
                    return 209;
                case 15:
                    return 217;
                case 16:
                    return 221;
                case 17:
                    return 228;
                case 18:
                    return 236;
                case 19:
                    return 240;
                case 20:
                    return 247;
                case 21:
                    return 252;
                case 22:
                    return 267;
                default:
                    return 0;
                }
                }


        /// <summary>
        /// Local method used to determine the length for a given field number
        /// </summary>
        /// <param name="fieldNumber">Number of field to retrieve the length of</param>
        public short tFieldLength(short fieldNumber) {
            // Each width must match the cap in its property setter, the start positions of all
            // later fields, and _fixedRecordLength. Widening procedureName from 100, for instance,
            // moves every field from procedureDate onward. An unknown field number returns 0.
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 10;
                case 3:
                    return 100;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 1;
                case 7:
                    return 20;
                case 8:
                    return 3;
                case 9:
                    return 1;
                case 10:
                    return 5;
                case 11:
                    return 7;
                case 12:
                    return 5;
                case 13:
                    return 20;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 7;
                case 20:
                    return 5;
                case 21:
                    return 15;
                case 22:
                    return 480;
                default:
                    return 0;
                }
                }


        /// <summary>
        /// Local method used to return the field value for a given field number
        /// </summary>
        /// <param name="fieldNumber">Number of field to retrieve the value for</param>
        public string tGetFieldValue(short fieldNumber) {
            // The values come back as stored. With AutoTrimFields off, that is padded to full
            // width; with it on, they may be shorter than the width.
            switch (fieldNumber) {
                case 0:
                    return pcrNum;
                case 1:
                    return seq;
                case 2:
                    return procedureID;
                case 3:
                    return procedureName;
                case 4:
                    return procedureDate;
                case 5:
                    return procedureTime;
                case 6:
                    return performedPriorYN;
                case 7:
                    return equiptmentSize;
                case 8:
                    return attempts;
                case 9:
                    return successYN;
                case 10:
                    return response;
                case 11:
                    return crewMemberID;
                case 12:
                    return authorization;
                case 13:
                    return authorizingPhysician;
                case 14:
                    return CreatedDate;
                case 15:
                    return CreatedTime;
                case 16:
                    return CreatedID;
                case 17:
                    return modifiedDate;
                case 18:
                    return modifiedTime;
                case 19:
                    return modifiedID;
                case 20:
                    return StateCode;
                case 21:
                    return StateID;
                case 22:
                    return filler;
                default:
                    return string.Empty;
                }
            }


        /// <summary>
        /// Local method used to set the field value for a given field number
        /// </summary>
        /// <param name="fieldNumber">Number of field to set the value for</param>
        /// <param name="fieldValue">Value to set the field to</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so truncation and trimming apply here too.
            // A null value throws. Numbers outside 0 to 22 are ignored without error.
            switch (fieldNumber) {
                case 0:
                    pcrNum = fieldValue;
                    break;
                case 1:
                    seq = fieldValue;
                    break;
                case 2:
                    procedureID = fieldValue;
                    break;
                case 3:
                    procedureName = fieldValue;
                    break;
                case 4:
                    procedureDate = fieldValue;
                    break;
                case 5:
                    procedureTime = fieldValue;
                    break;
                case 6:
                    performedPriorYN = fieldValue;
                    break;
                case 7:
                    equiptmentSize = fieldValue;
                    break;
                case 8:
                    attempts = fieldValue;
                    break;
                case 9:
                    successYN = fieldValue;
                    break;
                case 10:
                    response = fieldValue;
                    break;
                case 11:
                    crewMemberID = fieldValue;
                    break;
                case 12:
                    authorization = fieldValue;
                    break;
                case 13:
                    authorizingPhysician = fieldValue;
                    break;
                case 14:
                    CreatedDate = fieldValue;
                    break;
                case 15:
                    CreatedTime = fieldValue;
                    break;
                case 16:
                    CreatedID = fieldValue;
                    break;
                case 17:
                    modifiedDate = fieldValue;
                    break;
                case 18:
                    modifiedTime = fieldValue;
                    break;
                case 19:
                    modifiedID = fieldValue;
                    break;
                case 20:
                    StateCode = fieldValue;
                    break;
                case 21:
                    StateID = fieldValue;
                    break;
                case 22:
                    filler = fieldValue;
                    break;
                }
            }


        /// <summary>
        /// Local method used to clear all current fields
        /// </summary>
        public void tClearRec() {
            
            // Clear all tValues to String.Empty
            for (short intTemp = 0; intTemp <= tFieldCount - 1; intTemp++) {
                // With AutoTrimFields off, the setters pad an empty string. A cleared field
                // therefore holds spaces of its full width, not an empty string.
                tSetFieldValue(intTemp, string.Empty);
                }
            }
        
        
        /// <summary>
        /// Local method used to clone an object(via the 'tRecBuffer' property) from a given
        /// object of the same type.
        /// </summary>
        /// <param name="sourceRecObj">A local complex type object of this type.</param>
        public void tClone(object sourceRecObj) {
            // The copy goes through the text of the record. The source's values are parsed again
            // by this object's setters, so this object's AutoTrimFields setting applies, not the
            // source's.
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        }
                    else {
                        // A null source, a type with a different name, or any exception while
                        // reading the source all leave this record cleared through an empty
                        // buffer.
                        tRecBuffer = String.Empty;
                        }
                    }
                else {
                    tRecBuffer = String.Empty;
                    }
                }
            catch {
                tRecBuffer = String.Empty;
                }
            }


        /// <summary>
        /// Method to perform the trim when 'AutoTrim' is 'True'
        /// </summary>
        /// <param name="fieldValue">Variable containing raw field value</param>
        /// <param name="fieldLength">Required length of pre-defined field</param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Trim removes leading spaces as well as trailing ones. A value of "  12" is stored as
            // "12" and written back out as "12" followed by 18 spaces in a 20-wide field.
            if (_autoTrimFields) {
                return fieldValue.Trim();
                }
            // With trimming off, the stored value is always exactly the field width.
            return fieldValue.PadRight(fieldLength);
            }


        /// <summary>
        /// SETUP for the AddToRecord function
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
            }


        /// <summary>
        /// Subroutine used to build record buffer
        /// </summary>
        /// <param name="field">Variable containing new character field to add to record buffer</param>
        /// <param name="fieldLength">Length of current field</param>
        private void AddToRecord(string field, short fieldLength) {
            // A length of zero or less appends the text unpadded. This is only meant for a final
            // variable-length portion.
            if (fieldLength > 0) {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
                }
            else {
                _recordToBuild = (_recordToBuild + field);
                }
            }


        /// <summary>
        /// SETUP for the GetField function
        /// </summary>
        /// <param name="entireRecord">Variable containing entire record/string to parse</param>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // The position is 1-based, so the first Substring call starts at index 0.
            _nextStartField = 1;
            }


        /// <summary>
        /// Function used to retrieve a single field from a parsed record buffer
        /// </summary>
        /// <param name="fieldLength">Length of current field to parse</param>
        private string GetField(short fieldLength) {
            string strReturn = String.Empty;
            try {
                // Once the position is -1, because the record ended or a read failed, all
                // remaining fields come back empty.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Grab the field
                        strReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        
                        // Set the next starting position
                        _nextStartField += fieldLength;
                        
                        // Stop getting fields once the end of the record is passed
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                            }
                        }
                    else {
                        // Grab the last field
                        strReturn = _recordToSplit.Substring(_nextStartField - 1);
                        
                        // Stop getting fields once this field is accessed...
                        _nextStartField = -1;
                        }
                    }
                }
            catch {
                // A field that runs past the end of the record is returned as empty, not partly
                // filled. For a 30-character record, pcrNum and seq are read, and procedureID and
                // every later field come back empty.
                _nextStartField = -1;
                return string.Empty;
                }
            return strReturn;
            }


        /// <summary>
        /// Local method to pad out the 'final' record to its appropriate width
        /// </summary>
        /// <param name="smallestLength">Variable contains smallest allowable length of record</param>
        private string GetRecord(short smallestLength) {
            string strReturn = String.Empty;
            // A record shorter than smallestLength is padded with spaces to exactly that length. A
            // longer record is returned unchanged. A smallestLength of zero or less means no
            // padding at all.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    strReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                    }
                else {
                    strReturn = _recordToBuild;
                    }
                }
            else {
                strReturn = _recordToBuild;
                }
            return strReturn;
            }
        #endregion
        }
}
