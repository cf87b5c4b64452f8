using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// Agency Object
    /// </summary>
    [Serializable()]
    public class Agency : IDisposable, IZalveroCommonObject {
        #region Private vars
        /// <summary>
        /// Only guards Dispose against running its body twice. Every other member keeps working
        /// after Dispose.
        /// </summary>
        private bool     _disposed;
        private bool     _autoTrimFields;
        /// <summary>
        /// Must equal the sum of the twenty field widths:
        /// 10+1+3+3+60+128+128+1+400+1+8+4+7+3+14+9+25+40+89+1 = 935. The tRecBuffer getter pads a
        /// shorter build up to this length.
        /// </summary>
        private short    _fixedRecordLength    = 935;
        /// <summary>
        /// Must match the number of cases in the field switches below, because the build, parse and
        /// clear loops run from 0 to this count minus one. An index past the last case adds nothing
        /// to the built line and is ignored when parsing.
        /// </summary>
        private int      _fieldCount           =  20;
        private string   _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit. A value of -1 means parsing has ended, and every
        /// later GetField returns an empty string.
        /// </summary>
        private short    _nextStartField;
        private string   _recordToBuild;
        /// <summary>
        /// Each backing field starts as an empty string, not a padded one. Once set through its
        /// property it holds at most its field width.
        /// </summary>
        private string _agencyCode = string.Empty;
private string _porF = string.Empty;
private string _troop = string.Empty;
private string _barracks = string.Empty;
private string _desc = string.Empty;
private string _recordsDataPath = string.Empty;
private string _departFilePath = string.Empty;
private string _allJursYN = string.Empty;
private string _jurisdictions = string.Empty;
private string _aorI = string.Empty;
private string _modifiedDate = string.Empty;
private string _modifiedTime = string.Empty;
private string _modifiedID = string.Empty;
private string _modifiedInSystem = string.Empty;
private string _phoneNumber = string.Empty;
private string _oRI = string.Empty;
private string _fieldOpsID = string.Empty;
private string _auditReportPath = string.Empty;
private string _executablePath = string.Empty;
private string _filler = string.Empty;

        #endregion
        #region Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                // Re-parsing runs every stored value through its setter again. Turning trimming on
                // strips whitespace from both ends of each value, and turning it off pads each
                // back to its width. Leading spaces removed by a trim do not come back.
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
            // Fields are placed purely by loop order and width, and tFieldStartPosition is not
            // consulted. The switch order must therefore agree with the start-position table.
            get {
                this.PrepAddToRecord();
                for (short k = 0; k <= tFieldCount - 1; k++) {
                    if (this.tFieldName(k) != "VarPortion") {
                        // The setters already cap each value at its width, so this padding makes
                        // every slice exactly tFieldLength wide. No value can spill into the next
                        // field.
                        this.AddToRecord(this.tGetFieldValue(k).PadRight(this.tFieldLength(k)), -1);
                    } else {
                        // Must be variable portion
                        this.AddToRecord(this.tGetFieldValue(k), -1);
                    }
                }
                // With all twenty slices at full width the line is already 935 characters.
                // GetRecord only pads a shorter build and never cuts a longer one.
                return this.GetRecord(tFixedRecLen);
            }
            set {
                // Input is consumed left to right by width, and anything past 935 characters is
                // ignored. A shorter line keeps only the fields that fit completely. For example,
                // a 20-character line fills AgencyCode, PorF, Troop and Barracks (17 characters);
                // Desc then needs 60 more, so parsing ends and every later field becomes empty. An
                // empty or null value clears every field the same way.
                this.PrepGetField(value);
                for (short k = 0; k <= tFieldCount - 1; k++) {
                    if (this.tFieldName(k) != "VarPortion") {
                        // Each slice goes through the property setter, so the AutoTrimFields rule
                        // applies to parsed values too.
                        this.tSetFieldValue(k, this.GetField(this.tFieldLength(k)));
                    } else {
                        this.tSetFieldValue(k, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary> TX_AGENCY_CODE/AGENCY_CODE (X(10))</summary>
public string AgencyCode { 
    get { return _agencyCode; } 
    // Values longer than the width are cut and stored without trimming. Values up to the width are
    // trimmed or right-padded according to AutoTrimFields. For example, with trimming on, "AB"
    // followed by ten spaces (12 characters) is stored as "AB" plus eight spaces. A null value
    // throws NullReferenceException. Every field setter below follows this rule with its own
    // width.
    set { if (value.Length > 10) _agencyCode = value.Substring(0,10); else _agencyCode =  GetAutoTrimmedField(value, 10); } 
}
/// <summary>SW_TX_PORF/PORF (X(1))</summary>
public string PorF { 
    get { return _porF; } 
    set { if (value.Length > 1) _porF = value.Substring(0,1); else _porF =  GetAutoTrimmedField(value, 1); } 
}
/// <summary>SW_TX_TROOP/TROOP (X(3))</summary>
public string Troop { 
    get { return _troop; } 
    set { if (value.Length > 3) _troop = value.Substring(0,3); else _troop =  GetAutoTrimmedField(value, 3); } 
}
/// <summary>TX_BARRACKS/BARRACKS (X(3))</summary>
public string Barracks { 
    get { return _barracks; } 
    set { if (value.Length > 3) _barracks = value.Substring(0,3); else _barracks =  GetAutoTrimmedField(value, 3); } 
}
/// <summary>TX_AGENCY_DESC/AGENCY_DESC (X(60))</summary>
public string Desc { 
    get { return _desc; } 
    set { if (value.Length > 60) _desc = value.Substring(0,60); else _desc =  GetAutoTrimmedField(value, 60); } 
}
/// <summary>TX_RECORDS_DATA_PATH/RECORDS_DATA_PATH (X(128))</summary>
public string RecordsDataPath { 
    get { return _recordsDataPath; } 
    set { if (value.Length > 128) _recordsDataPath = value.Substring(0,128); else _recordsDataPath =  GetAutoTrimmedField(value, 128); } 
}
/// <summary>TX_DEPART_FILE_PATH/DEPART_FILE_PATH (X(128))</summary>
public string DepartFilePath { 
    get { return _departFilePath; } 
    set { if (value.Length > 128) _departFilePath = value.Substring(0,128); else _departFilePath =  GetAutoTrimmedField(value, 128); } 
}
/// <summary>SW_TX_ALL_JURS_YN/ALL_JURS_YN (X(1))</summary>
public string AllJursYN { 
    get { return _allJursYN; } 
    set { if (value.Length > 1) _allJursYN = value.Substring(0,1); else _allJursYN =  GetAutoTrimmedField(value, 1); } 
}
/// <summary>TX_JURISDICTIONS/JURISDICTIONS (X(400))</summary>
public string Jurisdictions { 
    get { return _jurisdictions; } 
    set { if (value.Length > 400) _jurisdictions = value.Substring(0,400); else _jurisdictions =  GetAutoTrimmedField(value, 400); } 
}
/// <summary>SW_TX_AORI/AORI (X(1))</summary>
public string AorI { 
    get { return _aorI; } 
    set { if (value.Length > 1) _aorI = value.Substring(0,1); else _aorI =  GetAutoTrimmedField(value, 1); } 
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
/// <summary>TX_MODIFIED_IN_SYSTEM/MODIFIED_IN_SYSTEM (X(3))</summary>
public string ModifiedInSystem { 
    get { return _modifiedInSystem; } 
    set { if (value.Length > 3) _modifiedInSystem = value.Substring(0,3); else _modifiedInSystem =  GetAutoTrimmedField(value, 3); } 
}
/// <summary>TX_PHONE_NUMBER/PHONE_NUMBER (X(14))</summary>
public string PhoneNumber { 
    get { return _phoneNumber; } 
    set { if (value.Length > 14) _phoneNumber = value.Substring(0,14); else _phoneNumber =  GetAutoTrimmedField(value, 14); } 
}
/// <summary>TX_ORI/ORI (X(9))</summary>
public string ORI { 
    get { return _oRI; } 
    set { if (value.Length > 9) _oRI = value.Substring(0,9); else _oRI =  GetAutoTrimmedField(value, 9); } 
}
/// <summary>TX_FIELD_OPS_ID/FIELD_OPS_ID (X(25))</summary>
public string FieldOpsID { 
    get { return _fieldOpsID; } 
    set { if (value.Length > 25) _fieldOpsID = value.Substring(0,25); else _fieldOpsID =  GetAutoTrimmedField(value, 25); } 
}
/// <summary>AGENCY_AUDIT_REPORT_PATH/AGENCY_AUDIT_REPORT_PATH (X(40))</summary>
public string AuditReportPath { 
    get { return _auditReportPath; } 
    set { if (value.Length > 40) _auditReportPath = value.Substring(0,40); else _auditReportPath =  GetAutoTrimmedField(value, 40); } 
}
/// <summary>AGENCY_EXECUTABLE_PATH/EXECUTABLE_PATH (X(89))</summary>
public string ExecutablePath { 
    get { return _executablePath; } 
    set { if (value.Length > 89) _executablePath = value.Substring(0,89); else _executablePath =  GetAutoTrimmedField(value, 89); } 
}
/// <summary>AGENCY_FILLER/FILLER (X(1))</summary>
public string Filler { 
    get { return _filler; } 
    set { if (value.Length > 1) _filler = value.Substring(0,1); else _filler =  GetAutoTrimmedField(value, 1); } 
}
/// <summary>
        /// The DISK.DAT entries of an agency's department files: DEPART.ZUR (data), FDEPART.ZUR and
        /// EDEPART.ZUR, as the printer setup of the state host (080) reads them.
        /// </summary>
        public const short DAT_FILENO = 10, DOC_FILENO = 13, LOGRPT_FILENO = 23;
/// <summary>
        /// Object constructor for when you want to quickly instantiate
        /// a new object instance as an empty header.
        /// </summary>
        public Agency() : base() {
            // All fields, mapping, etc. for this Record
            // are hard-coded in these 5 routines.
        }
        #endregion
        #region IDisposable Support
        public void Dispose()
        {
            // Dispose only sets _disposed, so calling it more than once has no further effect.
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
            // Names equal the property names, and the case numbers give each field's position in
            // the record.
            switch (fieldNumber) {
            case 0: return "AgencyCode";
            case 1: return "PorF";
            case 2: return "Troop";
            case 3: return "Barracks";
            case 4: return "Desc";
            case 5: return "RecordsDataPath";
            case 6: return "DepartFilePath";
            case 7: return "AllJursYN";
            case 8: return "Jurisdictions";
            case 9: return "AorI";
            case 10: return "ModifiedDate";
            case 11: return "ModifiedTime";
            case 12: return "ModifiedID";
            case 13: return "ModifiedInSystem";
            case 14: return "PhoneNumber";
            case 15: return "ORI";
            case 16: return "FieldOpsID";
            case 17: return "AuditReportPath";
            case 18: return "ExecutablePath";
            case 19: return "Filler";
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
            case "PorF": return 1;
            case "Troop": return 2;
            case "Barracks": return 3;
            case "Desc": return 4;
            case "RecordsDataPath": return 5;
            case "DepartFilePath": return 6;
            case "AllJursYN": return 7;
            case "Jurisdictions": return 8;
            case "AorI": return 9;
            case "ModifiedDate": return 10;
            case "ModifiedTime": return 11;
            case "ModifiedID": return 12;
            case "ModifiedInSystem": return 13;
            case "PhoneNumber": return 14;
            case "ORI": return 15;
            case "FieldOpsID": return 16;
            case "AuditReportPath": return 17;
            case "ExecutablePath": return 18;
            case "Filler": return 19;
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
            // Each start is the sum of the widths before it. For example, Desc starts at 10+1+3+3
            // = 17, and Filler at 934, the last position of the 935-character record. An unknown
            // index returns 0, the same as AgencyCode.
            switch (fieldNumber) {
            case 0: return 0;
            case 1: return 10;
            case 2: return 11;
            case 3: return 14;
            case 4: return 17;
            case 5: return 77;
            case 6: return 205;
            case 7: return 333;
            case 8: return 334;
            case 9: return 734;
            case 10: return 735;
            case 11: return 743;
            case 12: return 747;
            case 13: return 754;
            case 14: return 757;
            case 15: return 771;
            case 16: return 780;
            case 17: return 805;
            case 18: return 845;
            case 19: return 934;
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
            // These widths must agree with the caps in the property setters and with
            // _fixedRecordLength. An unknown index returns 0.
            switch (fieldNumber) {
            case 0: return 10;
            case 1: return 1;
            case 2: return 3;
            case 3: return 3;
            case 4: return 60;
            case 5: return 128;
            case 6: return 128;
            case 7: return 1;
            case 8: return 400;
            case 9: return 1;
            case 10: return 8;
            case 11: return 4;
            case 12: return 7;
            case 13: return 3;
            case 14: return 14;
            case 15: return 9;
            case 16: return 25;
            case 17: return 40;
            case 18: return 89;
            case 19: return 1;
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
            case 1: return this.PorF;
            case 2: return this.Troop;
            case 3: return this.Barracks;
            case 4: return this.Desc;
            case 5: return this.RecordsDataPath;
            case 6: return this.DepartFilePath;
            case 7: return this.AllJursYN;
            case 8: return this.Jurisdictions;
            case 9: return this.AorI;
            case 10: return this.ModifiedDate;
            case 11: return this.ModifiedTime;
            case 12: return this.ModifiedID;
            case 13: return this.ModifiedInSystem;
            case 14: return this.PhoneNumber;
            case 15: return this.ORI;
            case 16: return this.FieldOpsID;
            case 17: return this.AuditReportPath;
            case 18: return this.ExecutablePath;
            case 19: return this.Filler;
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
            case 1: this.PorF = fieldValue; break;
            case 2: this.Troop = fieldValue; break;
            case 3: this.Barracks = fieldValue; break;
            case 4: this.Desc = fieldValue; break;
            case 5: this.RecordsDataPath = fieldValue; break;
            case 6: this.DepartFilePath = fieldValue; break;
            case 7: this.AllJursYN = fieldValue; break;
            case 8: this.Jurisdictions = fieldValue; break;
            case 9: this.AorI = fieldValue; break;
            case 10: this.ModifiedDate = fieldValue; break;
            case 11: this.ModifiedTime = fieldValue; break;
            case 12: this.ModifiedID = fieldValue; break;
            case 13: this.ModifiedInSystem = fieldValue; break;
            case 14: this.PhoneNumber = fieldValue; break;
            case 15: this.ORI = fieldValue; break;
            case 16: this.FieldOpsID = fieldValue; break;
            case 17: this.AuditReportPath = fieldValue; break;
            case 18: this.ExecutablePath = fieldValue; break;
            case 19: this.Filler = fieldValue; break;
            }
        }
        /// <summary>
        /// Clears the record all the way through and is ready
        /// to populate fields and data for output in the
        /// tRecBuffer property 
        /// </summary>
        public void tClearRec()
        {
            // Clearing goes through the setters. With AutoTrimFields off each field holds spaces
            // to its width, and with it on each holds an empty string. The built record is 935
            // spaces either way.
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
                        System.Reflection.PropertyInfo piSrc = srcType.GetProperty("tRecBuffer");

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
        /// only values no longer than fieldLength, so the padded result is exactly fieldLength.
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
        /// <summary>
        /// A positive width pads the piece here. tRecBuffer passes -1 after padding the value
        /// itself, so the piece is appended unchanged.
        /// </summary>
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
                        // catch then returns empty and ends parsing, so a partly present field is
                        // dropped, not shortened.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading the last field moves the cursor one past the end and stops
                        // parsing. For example, Filler starts at 935 and moves the cursor to 936.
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

            // A short build is padded to exactly smallestLength, so the Substring never shortens
            // it. A build at or over smallestLength, or a smallestLength of zero or less, is
            // returned untouched.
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
