using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one procedure row as 18 fixed-width fields that fill 673 characters, followed by a
    /// VarPortion of any length. Every field is a string. Values are cut to their field length on
    /// assignment and, unless AutoTrimFields is set, right-padded with spaces to it.
    /// </summary>
    [Serializable()]
    public class DemProcd : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Must equal the sum of the 18 fixed field lengths
        /// (10+10+10+100+2+1+1+1+8+4+7+8+4+7+5+1+1+493 = 673) and the start position of VarPortion.
        /// </summary>
        private Int16 _fixedRecordLength = 673;
        /// <summary>
        /// Counts VarPortion too, so index 18 is the last field and the record loops run 0 through
        /// tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 19;
        private string _agencyCode = String.Empty;
        private string _procedureID = String.Empty;
        private string _cptCode = String.Empty;
        private string _procedureName = String.Empty;
        private string _nFIRS = String.Empty;
        private string _activeYN = String.Empty;
        private string _sizeApplicableYN = String.Empty;
        private string _authorizationApplicableYN = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _stateCode = String.Empty;
        private string _attemptsApplicableYN = String.Empty;
        private string _successfulApplicableYN = String.Empty;
        private string _filler = String.Empty;
        private string _varPortion = String.Empty;
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField. The cursor in _nextStartField is
        /// 1-based, and -1 means the end of the record has been reached.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;
        /// <summary>
        /// Build buffer for the tRecBuffer getter; PrepAddToRecord empties it on every read.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Automatically trims the leading and trailing spaces of field values.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so stored values take the new form. The getter pads every
                // field to its length and the setter parses it back through GetAutoTrimmedField.
                // Switching on turns "AB" plus 8 spaces into "AB"; switching off pads it back. The
                // flag must be assigned before this line.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The whole record as one string. Reading builds it from the current field values, and
        /// assigning parses a string into every field by position. Fields are taken in index order,
        /// so the order in tFieldName and tFieldLength defines the layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads but does not cut, since the setters already hold each value to its
                        // length. The fixed part therefore comes to 673 characters, and values
                        // trimmed under AutoTrimFields are padded back out here.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as is, with no padding or length limit, so the
                        // record is longer than 673 whenever VarPortion is not empty.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // GetRecord only pads a short record up to 673; it never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at the first character. A null or empty value leaves every
                // field empty (spaces of full length unless AutoTrimFields is set), because each
                // Substring fails and GetField returns an empty string.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A field that runs past the end of the value is lost whole, not cut. With
                        // a 15-character value, AgencyCode gets characters 1-10, and procedureID
                        // and every later field get empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes everything after position 673. A value of exactly 673 characters
                        // leaves the cursor at -1, so VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// NIMS agency identifier of DEM training procedure program. Foreign key defined as DepartmentCode + AgencyCode in AGENCY.
        /// </summary>
        public string AgencyCode
        {
            get
            {
                return _agencyCode;
            }
            set
            {
                // Over-long values are cut to 10 characters and stored without trimming or
                // padding, whatever AutoTrimFields says; shorter ones go through
                // GetAutoTrimmedField. A null value throws here. Every fixed field below follows
                // the same rule with its own length.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Unique identifier for training procedure defined by agency. Foreign key defined as AgencyCode + procedureID in DEM Procedures.
        /// </summary>
        public string procedureID
        {
            get
            {
                return _procedureID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _procedureID = value.Substring(0, 10);
                }
                else
                {
                    _procedureID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// This procedure(s) procedureCode (1-4650097). (Link to Meds Procedures Code Dictionary)
        /// </summary>
        public string CptCode
        {
            get
            {
                return _cptCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _cptCode = value.Substring(0, 10);
                }
                else
                {
                    _cptCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// The description of the procedure as listed in Documentation's Medications procedure library.
        /// </summary>
        public string procedureName
        {
            get
            {
                return _procedureName;
            }
            set
            {
                if (value.Length > 100)
                {
                    _procedureName = value.Substring(0, 100);
                }
                else
                {
                    _procedureName = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// The agency's national fire incident reporting system (NFIRS) code.
        /// </summary>
        public string NFIRS
        {
            get
            {
                return _nFIRS;
            }
            set
            {
                if (value.Length > 2)
                {
                    _nFIRS = value.Substring(0, 2);
                }
                else
                {
                    _nFIRS = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Defines whether procedure is active
        /// </summary>
        public string activeYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Defines whether training procedure pertains to size of monitor.
        /// </summary>
        public string sizeApplicableYN
        {
            get
            {
                return _sizeApplicableYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sizeApplicableYN = value.Substring(0, 1);
                }
                else
                {
                    _sizeApplicableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Defines whether procedure relies upon successful authorization through a QI.
        /// </summary>
        public string authorizationApplicableYN
        {
            get
            {
                return _authorizationApplicableYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _authorizationApplicableYN = value.Substring(0, 1);
                }
                else
                {
                    _authorizationApplicableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Date record was created.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Time of day record was created, stored in 24hr military format (HHMM).
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// User ID that the record was created with.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Date record was last modified.
        /// </summary>
        public string modifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Time of day record was last modified, stored in 24hr military format (HHMM).
        /// </summary>
        public string modifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Last user ID to modify the record.
        /// </summary>
        public string modifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// This protocol procedure's NiceCode Procedure Code; Links to SYS.tblEMProcMedical
        /// </summary>
        public string StateCode
        {
            get
            {
                return _stateCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _stateCode = value.Substring(0, 5);
                }
                else
                {
                    _stateCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Defines whether the student's number of attempts factors into proficiency
        /// </summary>
        public string AttemptsApplicableYN
        {
            get
            {
                return _attemptsApplicableYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _attemptsApplicableYN = value.Substring(0, 1);
                }
                else
                {
                    _attemptsApplicableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Defines whether the student's successful attempts factor into proficiency
        /// </summary>
        public string SuccessfulApplicableYN
        {
            get
            {
                return _successfulApplicableYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _successfulApplicableYN = value.Substring(0, 1);
                }
                else
                {
                    _successfulApplicableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Padding to fill fixed part of DEMProcedure Training Library to 673 bytes.
        /// </summary>
        public string filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // 493 is what remains of 673 after the 180 characters of the fields before it. A
                // change to any field length above means this one and _fixedRecordLength must
                // change with it.
                if (value.Length > 493)
                {
                    _filler = value.Substring(0, 493);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 493);
                }
            }
        }

        /// <summary>
        /// Not used
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Unlike the fixed fields, the value is stored as given: no length limit, no
                // trimming or padding, and null is accepted.
                _varPortion = value;
            }
        }

        /// <summary>
        /// Explicitly call Dispose to free up any resources owned by this instance.
        /// </summary>
        public void Dispose()
        {
            // The class holds no resources. This only sets _disposed, which nothing else reads, so
            // the object stays usable after disposal and repeated calls do nothing.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Returns the name of the specified field.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// Field name is returned, an empty string if field does not exist.
        /// </returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Indexes outside 0-18 give an empty string. The names match the property names, and
            // tRecBuffer relies on index 18 being named "VarPortion" to read and write that field
            // unpadded.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return "AgencyCode";
                case 1: //procedureID
                    return "procedureID";
                case 2: //CptCode
                    return "CptCode";
                case 3: //procedureName
                    return "procedureName";
                case 4: //NFIRS
                    return "NFIRS";
                case 5: //activeYN
                    return "activeYN";
                case 6: //sizeApplicableYN
                    return "sizeApplicableYN";
                case 7: //authorizationApplicableYN
                    return "authorizationApplicableYN";
                case 8: //CreatedDate
                    return "CreatedDate";
                case 9: //CreatedTime
                    return "CreatedTime";
                case 10: //CreatedID
                    return "CreatedID";
                case 11: //modifiedDate
                    return "modifiedDate";
                case 12: //modifiedTime
                    return "modifiedTime";
                case 13: //modifiedID
                    return "modifiedID";
                case 14: //StateCode
                    return "StateCode";
                case 15: //AttemptsApplicableYN
                    return "AttemptsApplicableYN";
                case 16: //SuccessfulApplicableYN
                    return "SuccessfulApplicableYN";
                case 17: //filler
                    return "filler";
                case 18: //VarPortion
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the field number of the specified field.
        /// </summary>
        /// <param name="fieldName">
        /// A String variable holding the name of the desired field.
        /// </param>
        /// <returns>
        /// The zero based index value of the field name is returned, -1 if field does not exist.
        /// </returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive: "agencycode" or a null name returns -1.
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "procedureID":
                    return 1;
                case "CptCode":
                    return 2;
                case "procedureName":
                    return 3;
                case "NFIRS":
                    return 4;
                case "activeYN":
                    return 5;
                case "sizeApplicableYN":
                    return 6;
                case "authorizationApplicableYN":
                    return 7;
                case "CreatedDate":
                    return 8;
                case "CreatedTime":
                    return 9;
                case "CreatedID":
                    return 10;
                case "modifiedDate":
                    return 11;
                case "modifiedTime":
                    return 12;
                case "modifiedID":
                    return 13;
                case "StateCode":
                    return 14;
                case "AttemptsApplicableYN":
                    return 15;
                case "SuccessfulApplicableYN":
                    return 16;
                case "filler":
                    return 17;
                case "VarPortion":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the starting position of a field within the raw record.  The record
        /// starts at position zero (0).
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The value of the raw record position that the specified field starts.  If fieldNumber
        /// does not exist 0 is returned.
        /// </returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Positions are zero-based, while GetField counts from 1. Each start is the previous
            // start plus the previous length, e.g. NFIRS at 30 + 100 = 130. An unknown index also
            // returns 0, the same as AgencyCode.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return 0;
                case 1: //procedureID
                    return 10;
                case 2: //CptCode
                    return 20;
                case 3: //procedureName
                    return 30;
                case 4: //NFIRS
                    return 130;
                case 5: //activeYN
                    return 132;
                case 6: //sizeApplicableYN
                    return 133;
                case 7: //authorizationApplicableYN
                    return 134;
                case 8: //CreatedDate
                    return 135;
                case 9: //CreatedTime
                    return 143;
                case 10: //CreatedID
                    return 147;
                case 11: //modifiedDate
                    return 154;
                case 12: //modifiedTime
                    return 162;
                case 13: //modifiedID
                    return 166;
                case 14: //StateCode
                    return 173;
                case 15: //AttemptsApplicableYN
                    return 178;
                case 16: //SuccessfulApplicableYN
                    return 179;
                case 17: //filler
                    return 180;
                case 18: //VarPortion
                    return 673;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the fixed length of a field within the raw record given the
        /// zero-based index number.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The fixed length of the field.  If fieldNumber does not exist 0 is returned
        /// </returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These lengths drive both the padding and the slicing in tRecBuffer, and must match
            // the Substring limits in each property setter. tRecBuffer does not apply VarPortion's
            // length; it reads and writes VarPortion whole.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return 10;
                case 1: //procedureID
                    return 10;
                case 2: //CptCode
                    return 10;
                case 3: //procedureName
                    return 100;
                case 4: //NFIRS
                    return 2;
                case 5: //activeYN
                    return 1;
                case 6: //sizeApplicableYN
                    return 1;
                case 7: //authorizationApplicableYN
                    return 1;
                case 8: //CreatedDate
                    return 8;
                case 9: //CreatedTime
                    return 4;
                case 10: //CreatedID
                    return 7;
                case 11: //modifiedDate
                    return 8;
                case 12: //modifiedTime
                    return 4;
                case 13: //modifiedID
                    return 7;
                case 14: //StateCode
                    return 5;
                case 15: //AttemptsApplicableYN
                    return 1;
                case 16: //SuccessfulApplicableYN
                    return 1;
                case 17: //filler
                    return 493;
                case 18: //VarPortion
                    return 15711;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value of a field of this record.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <returns>
        /// The value of the field is returned.  If fieldNumber does not exist an empty string is returned
        /// </returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored values, which are padded to full length unless AutoTrimFields was
            // on when they were set.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    return AgencyCode;
                case 1: //procedureID
                    return procedureID;
                case 2: //CptCode
                    return CptCode;
                case 3: //procedureName
                    return procedureName;
                case 4: //NFIRS
                    return NFIRS;
                case 5: //activeYN
                    return activeYN;
                case 6: //sizeApplicableYN
                    return sizeApplicableYN;
                case 7: //authorizationApplicableYN
                    return authorizationApplicableYN;
                case 8: //CreatedDate
                    return CreatedDate;
                case 9: //CreatedTime
                    return CreatedTime;
                case 10: //CreatedID
                    return CreatedID;
                case 11: //modifiedDate
                    return modifiedDate;
                case 12: //modifiedTime
                    return modifiedTime;
                case 13: //modifiedID
                    return modifiedID;
                case 14: //StateCode
                    return StateCode;
                case 15: //AttemptsApplicableYN
                    return AttemptsApplicableYN;
                case 16: //SuccessfulApplicableYN
                    return SuccessfulApplicableYN;
                case 17: //filler
                    return filler;
                case 18: //VarPortion
                    return VarPortion;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a field within the raw record stored within this class
        /// instance.
        /// </summary>
        /// <param name="fieldNumber">
        /// An Int16 variable holding the index value of the desired field.
        /// This index is zero based.
        /// </param>
        /// <param name="fieldValue">
        /// A String to be assigned to the field specified.
        /// </param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so values are cut and padded or trimmed just as
            // with direct assignment. Unknown indexes are ignored, and a null value throws for
            // every field but VarPortion.
            switch (fieldNumber)
            {
                case 0: //AgencyCode
                    AgencyCode = fieldValue;
                    break;
                case 1: //procedureID
                    procedureID = fieldValue;
                    break;
                case 2: //CptCode
                    CptCode = fieldValue;
                    break;
                case 3: //procedureName
                    procedureName = fieldValue;
                    break;
                case 4: //NFIRS
                    NFIRS = fieldValue;
                    break;
                case 5: //activeYN
                    activeYN = fieldValue;
                    break;
                case 6: //sizeApplicableYN
                    sizeApplicableYN = fieldValue;
                    break;
                case 7: //authorizationApplicableYN
                    authorizationApplicableYN = fieldValue;
                    break;
                case 8: //CreatedDate
                    CreatedDate = fieldValue;
                    break;
                case 9: //CreatedTime
                    CreatedTime = fieldValue;
                    break;
                case 10: //CreatedID
                    CreatedID = fieldValue;
                    break;
                case 11: //modifiedDate
                    modifiedDate = fieldValue;
                    break;
                case 12: //modifiedTime
                    modifiedTime = fieldValue;
                    break;
                case 13: //modifiedID
                    modifiedID = fieldValue;
                    break;
                case 14: //StateCode
                    StateCode = fieldValue;
                    break;
                case 15: //AttemptsApplicableYN
                    AttemptsApplicableYN = fieldValue;
                    break;
                case 16: //SuccessfulApplicableYN
                    SuccessfulApplicableYN = fieldValue;
                    break;
                case 17: //filler
                    filler = fieldValue;
                    break;
                case 18: //VarPortion
                    VarPortion = fieldValue;
                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// Clears the Raw record portion of this class instance.
        /// </summary>
        public void tClearRec()
        {
            // Each fixed field becomes spaces of its full length, or an empty string when
            // AutoTrimFields is set; VarPortion becomes empty.
            for (Int16 i = 0; i <= this.tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Uses reflection to copy to this class instance the RecBuffer
        /// of the source data object.  It does not copy the whole instance.
        /// </summary>
        /// <param name="sourceRecObj">
        /// The object that is to be cloned.  It must be of the same type as this class instance.
        /// If it is not, this record is cleared.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            // Only the record text is copied, then parsed under this instance's own
            // AutoTrimFields, which is not copied. A null source, a type with another name, or any
            // exception during the copy leaves this record cleared as if given an empty string.
            try
            {
                if (sourceRecObj == null)
                {
                    tRecBuffer = String.Empty;
                }
                else
                {
                    // Compares only the short type name, so a same-named class from another
                    // namespace passes this check. The reflection call below then fails on it, and
                    // the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {

                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        /*
         * Non Interface functions
         */

        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // With trimming, " AB " is stored as "AB"; without it, "AB" becomes "AB" plus 8 spaces
            // for a length of 10. Callers pass only values no longer than fieldLength, so PadRight
            // never has to cut.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A length of zero or less appends the text as is; tRecBuffer always passes -1 after
            // padding the value itself.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it; a length of
        /// zero or less takes the rest of the record. Once the cursor is -1, every later call
        /// returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string field = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Marks the end once the cursor passes the last character: after the
                        // 493-character filler of a 673-character record the cursor is 674, which
                        // is greater than 673.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws on a null record or one too short for the field. The partial
                // field is dropped, and every field after it reads as empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        /// <summary>
        /// smallestLength is a minimum, not a maximum. A shorter record is padded with spaces up to
        /// it, a longer one is returned whole, and zero or less leaves the record as built.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string record = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
    }
}
