using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// AgencyOrgMap Object
    /// </summary>
    [Serializable()]
    public class AgencyOrgMap : IDisposable, IZalveroCommonObject {
        #region Private vars
        private bool     _disposed;
        private bool     _autoTrimFields;
        /// <summary>
        /// Must equal the sum of the ten field widths: 10+3+36+8+4+7+8+4+7+200 = 287.
        /// </summary>
        private short    _fixedRecordLength    = 287;
        /// <summary>
        /// Must match the number of cases in the field switches below, because the build, parse and
        /// clear loops run from 0 to this count minus one.
        /// </summary>
        private int      _fieldCount           =  10;
        private string   _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit. A value of -1 means parsing has ended, and later
        /// GetField calls return an empty string.
        /// </summary>
        private short    _nextStartField;
        private string   _recordToBuild;
        private string _agencyCode = string.Empty;
/// <summary>
/// Backs the System property. Inside this class that property name hides the System namespace, so
/// namespace-qualified references here need the global:: prefix.
/// </summary>
private string _system = string.Empty;
private string _organizationID = string.Empty;
private string _modifiedDate = string.Empty;
private string _modifiedTime = string.Empty;
private string _modifiedID = string.Empty;
private string _createdDate = string.Empty;
private string _createdTime = string.Empty;
private string _createdID = string.Empty;
private string _filler = string.Empty;

        #endregion
        #region Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                // Re-parsing runs every value through its setter again. Turning trimming on strips
                // whitespace from both ends, and turning it off pads each value back to its width.
                // Leading spaces removed by a trim are not restored.
                _autoTrimFields = value;
                // All we're doing here is forcing a re-apply of the
                // variables to the record buffer, because tRecBuffer
                // applies field length padding when it builds the
                // record.
                this.tRecBuffer = this.tRecBuffer; 
            }
        }
        /// <summary>
        /// Record Field Count (Read-only). 
        /// </summary>
        public int tFieldCount {
            get { return _fieldCount; }
        }
        /// <summary>
        /// The record size if fixed.  In the case
        /// of variable length records, this returns
        /// -1, and must be determined by calling
        /// tRecBuffer.Length.
        /// </summary>
        /// <remarks>There are no variable length
        /// records in this locator at this time.
        /// </remarks>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// The entire fixed-length record as one field.
        /// Splitting is taken care of behind the scenes.
        /// </summary>
        public string tRecBuffer {
            // Fields are placed by loop order and width only, so the switch order must agree with
            // tFieldStartPosition.
            get {
                this.PrepAddToRecord();
                for (short k = 0; k <= tFieldCount - 1; k++) {
                    if (this.tFieldName(k) != "VarPortion") {
                        // Setters cap each value at its width, so every padded slice is exactly
                        // tFieldLength wide.
                        this.AddToRecord(this.tGetFieldValue(k).PadRight(this.tFieldLength(k)), -1);
                    } else {
                        // Must be variable portion
                        this.AddToRecord(this.tGetFieldValue(k), -1);
                    }
                }
                // All ten full-width slices already make 287 characters. GetRecord only pads a
                // shorter build.
                return this.GetRecord(tFixedRecLen);
            }
            set {
                // Input is consumed left to right by width, and characters past 287 are ignored. A
                // 60-character line fills AgencyCode, System, OrganizationID and ModifiedDate (57
                // characters). ModifiedTime then needs 4 of the 3 remaining characters, so it and
                // every later field become empty. An empty or null value clears all fields.
                this.PrepGetField(value);
                for (short k = 0; k <= tFieldCount - 1; k++) {
                    if (this.tFieldName(k) != "VarPortion") {
                        this.tSetFieldValue(k, this.GetField(this.tFieldLength(k)));
                    } else {
                        this.tSetFieldValue(k, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>TX_AGENCY_CODE/AGENCY_CODE (X(10))</summary>
public string AgencyCode { 
    get { return _agencyCode; } 
    // Longer values are cut and stored untrimmed. Values up to the width are trimmed or
    // right-padded according to AutoTrimFields, and a null value throws NullReferenceException.
    // With trimming on, "AB" followed by ten spaces is stored as "AB" plus eight spaces. Every
    // setter below follows this rule with its own width.
    set { if (value.Length > 10) _agencyCode = value.Substring(0,10); else _agencyCode =  GetAutoTrimmedField(value, 10); } 
}
/// <summary>TX_SYSTEM/SYSTEM (X(3))</summary>
public string System { 
    get { return _system; } 
    set { if (value.Length > 3) _system = value.Substring(0,3); else _system =  GetAutoTrimmedField(value, 3); } 
}
/// <summary>TX_ORGANIZATION_ID/ORGANIZATION_ID (X(36))</summary>
public string OrganizationID { 
    get { return _organizationID; } 
    set { if (value.Length > 36) _organizationID = value.Substring(0,36); else _organizationID =  GetAutoTrimmedField(value, 36); } 
}
/// <summary>TX_MODIFIED_DATE/MODIFIED_DATE (X(8))</summary>
public string ModifiedDate { 
    get { return _modifiedDate; } 
    set { if (value.Length > 8) _modifiedDate = value.Substring(0,8); else _modifiedDate =  GetAutoTrimmedField(value, 8); } 
}
/// <summary>TX_MODIFIED_TIME/MODIFIED_TIME (X(4))</summary>
public string ModifiedTime { 
    get { return _modifiedTime; } 
    set { if (value.Length > 4) _modifiedTime = value.Substring(0,4); else _modifiedTime =  GetAutoTrimmedField(value, 4); } 
}
/// <summary>TX_MODIFIED_ID/MODIFIED_ID (X(7))</summary>
public string ModifiedID { 
    get { return _modifiedID; } 
    set { if (value.Length > 7) _modifiedID = value.Substring(0,7); else _modifiedID =  GetAutoTrimmedField(value, 7); } 
}
/// <summary>TX_CREATED_DATE/CREATED_DATE (X(8))</summary>
public string CreatedDate { 
    get { return _createdDate; } 
    set { if (value.Length > 8) _createdDate = value.Substring(0,8); else _createdDate =  GetAutoTrimmedField(value, 8); } 
}
/// <summary>TX_CREATED_TIME/CREATED_TIME (X(4))</summary>
public string CreatedTime { 
    get { return _createdTime; } 
    set { if (value.Length > 4) _createdTime = value.Substring(0,4); else _createdTime =  GetAutoTrimmedField(value, 4); } 
}
/// <summary>TX_CREATED_ID/CREATED_ID (X(7))</summary>
public string CreatedID { 
    get { return _createdID; } 
    set { if (value.Length > 7) _createdID = value.Substring(0,7); else _createdID =  GetAutoTrimmedField(value, 7); } 
}
/// <summary>TX_FILLER/FILLER (X(200))</summary>
public string Filler { 
    get { return _filler; } 
    set { if (value.Length > 200) _filler = value.Substring(0,200); else _filler =  GetAutoTrimmedField(value, 200); } 
}
/// <summary>
        /// Object constructor for when you want to quickly instantiate
        /// a new object instance as an empty header.
        /// </summary>
        public AgencyOrgMap() : base() {
            // All fields, mapping, etc. for this Record
            // are hard-coded in these 5 routines.
        }
        #endregion
        #region IDisposable Support
        public void Dispose()
        {
            // Dispose only sets _disposed, so repeated calls have no further effect.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // This class simply holds record information,
                // no unmanaged resources are in use. Left for
                // future use.
                _disposed = true;
            }
        }
        #endregion
        #region RecordBuffer Functions
        /// <summary>
        /// Gets the field name for the field number,
        /// or empty string if not defined.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return "AgencyCode";
            case 1: return "System";
            case 2: return "OrganizationID";
            case 3: return "ModifiedDate";
            case 4: return "ModifiedTime";
            case 5: return "ModifiedID";
            case 6: return "CreatedDate";
            case 7: return "CreatedTime";
            case 8: return "CreatedID";
            case 9: return "Filler";
            default:
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the zero-based field number if it
        /// matches the field name specified,
        /// or -1 if not found.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>short</returns>
        public short tFieldByName(string fieldName) {
            // Must stay the exact inverse of tFieldName. Matching is ordinal and case-sensitive.
            switch (fieldName) {
            case "AgencyCode": return 0;
            case "System": return 1;
            case "OrganizationID": return 2;
            case "ModifiedDate": return 3;
            case "ModifiedTime": return 4;
            case "ModifiedID": return 5;
            case "CreatedDate": return 6;
            case "CreatedTime": return 7;
            case "CreatedID": return 8;
            case "Filler": return 9;
            default:
                return -1;
            }
        }
        /// <summary>
        /// Returns the zero-based start position in the fixed-length
        /// buffer for the field number, or zero if not found.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the sum of the widths before it. For example, OrganizationID starts at
            // 10+3 = 13, and Filler at 87 runs to 87+200 = 287. An unknown index returns 0.
            switch (fieldNumber) {
            case 0: return 0;
            case 1: return 10;
            case 2: return 13;
            case 3: return 49;
            case 4: return 57;
            case 5: return 61;
            case 6: return 68;
            case 7: return 76;
            case 8: return 80;
            case 9: return 87;
            default:
                return 0;
            }
        }
        /// <summary>
        /// Returns the length of the field by index,
        /// or zero if not found.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldLength(short fieldNumber) {
            // Must agree with the setter caps and with _fixedRecordLength. An unknown index
            // returns 0.
            switch (fieldNumber) {
            case 0: return 10;
            case 1: return 3;
            case 2: return 36;
            case 3: return 8;
            case 4: return 4;
            case 5: return 7;
            case 6: return 8;
            case 7: return 4;
            case 8: return 7;
            case 9: return 200;
            default:
                return 0;
            }
        }
        /// <summary>
        /// Gets the field value as a string by index number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return this.AgencyCode;
            case 1: return this.System;
            case 2: return this.OrganizationID;
            case 3: return this.ModifiedDate;
            case 4: return this.ModifiedTime;
            case 5: return this.ModifiedID;
            case 6: return this.CreatedDate;
            case 7: return this.CreatedTime;
            case 8: return this.CreatedID;
            case 9: return this.Filler;
            default:
                return string.Empty;
            }
        }
        /// <summary>
        /// Sets the field value to the supplied fieldValue by index
        /// number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // An unknown index is ignored without error.
            switch (fieldNumber) {
            case 0: this.AgencyCode = fieldValue; break;
            case 1: this.System = fieldValue; break;
            case 2: this.OrganizationID = fieldValue; break;
            case 3: this.ModifiedDate = fieldValue; break;
            case 4: this.ModifiedTime = fieldValue; break;
            case 5: this.ModifiedID = fieldValue; break;
            case 6: this.CreatedDate = fieldValue; break;
            case 7: this.CreatedTime = fieldValue; break;
            case 8: this.CreatedID = fieldValue; break;
            case 9: this.Filler = fieldValue; break;
            }
        }
        /// <summary>
        /// Clears the record all the way through and is ready
        /// to populate fields and data for output in the
        /// tRecBuffer property 
        /// </summary>
        public void tClearRec()
        {
            // Clearing goes through the setters, so fields become spaces or empty strings
            // according to AutoTrimFields. The built record is 287 spaces either way.
            for (short z = 0; z <= tFieldCount - 1; z++)
                this.tSetFieldValue(z, string.Empty);
        }
        /// <summary>
        /// Clone from source.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(Object sourceRecObj)
        {
            // Try to clone this object:
            try
            {
                // First, if we have been passed anything in to clone:
                if (sourceRecObj != null)
                {
                    // Do our source and dest share the same record type?
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Get our own Type:
                        Type srcType = this.GetType();

                        // Get the tRecBuffer value of the variable:
                        global::System.Reflection.PropertyInfo piSrc = srcType.GetProperty("tRecBuffer");

                        // Set our record buffer equal to the source record buffer:
                        this.tRecBuffer = (string)piSrc.GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Source object does not support the correct
                        // cloning interface.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Source object is nothing, nothing to clone or set, so
                    // clear the record.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // There was an error cloning the object, so clear the
                // record, taking extra precautions.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region Private helper functions
        /// <summary>
        /// Trim removes whitespace at both ends, while padding adds only at the right. Callers pass
        /// only values no longer than fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += 
                    field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Position is one-based, hence the -1 in each Substring call.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength) {
            string fieldValue = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch ends parsing and drops the partial field.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading Filler from position 88 moves the cursor to 288, one past the
                        // end, which stops parsing.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;  // End it
                        }
                    } else {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // End it, as this must be the last field.
                    }
                }
            } catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }
        private string GetRecord(short smallestLength) {
            string fullRec = string.Empty;

            // A short build is padded to exactly smallestLength. Longer builds are returned uncut.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    fullRec =
                        _recordToBuild.PadRight(smallestLength)
                        .Substring(0, smallestLength);
                } else {
                    fullRec = _recordToBuild;
                }
            } else {
                fullRec = _recordToBuild;
            }

            return fullRec;
        }
        #endregion

    }
}
