using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Wrapper for CitDetRef
    /// - generated 8/24/2012 11:32:51 AM
    /// </summary>
    /// <remarks>
    /// Developer Notes:
    ///     This class was generated with the QuaveVik Template
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code")]
    [Serializable]
    public class CitDet : IDisposable, IZalveroCommonObject
    {
        #region Private Class Member Attributes
        /// <summary>
        /// Set by Dispose, which does nothing on a second call.
        /// </summary>
        private bool _disposed;

        // Flag to determine whether or not fields are trimmed during operations
        private bool _autoTrimFields;

        // Common stuff for building and splitting
        private string _recordToSplit;
        /// <summary>
        /// This is the 1-based position of the next character GetField reads. It becomes -1 once
        /// the buffer is used up or a read has failed, and every GetField after that returns an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// This is reset to empty on every tRecBuffer read, so no text carries over from an earlier
        /// read.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Public properties
        /// <summary>
        /// Flag to determine trimming of string fields during record operations.
        /// </summary>
        /// <remarks>
        /// When set to true, string fields will be auto-trimmed during operations.
        /// When set to false, all fields are padded to their original length.
        /// </remarks>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // The flag is stored before the round trip below because the field setters it runs
                // read the flag to choose between trimming and padding. CitDet has no VarPortion,
                // so all 26 fields are re-trimmed when the flag is turned on. All 26 are re-padded
                // to their lengths when it is turned off. Leading spaces are lost on the way to
                // trimmed.
                _autoTrimFields = value;

                // Refresh the record buffer per the new flag
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Number of fields within the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Fixed length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Entire record as a single buffer of fixed-length fields.
        /// </summary>
        /// <remarks>
        /// A VarPortion field is not padded and takes the remainder of the buffer.
        /// </remarks>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short cntr = 0; cntr <= (this.tFieldCount - 1); cntr = (short)(cntr + 1))
                {
                    // CitDet has no field named VarPortion. Every field therefore takes the padded
                    // branch, and the record is purely fixed-width.
                    if (tFieldName(cntr) != "VarPortion")
                    {
                        // Setters cap each value at its length and PadRight never shortens, so
                        // every field fills exactly its slot. Example: Desc "SPEEDING" becomes 75
                        // characters at offsets 84 to 158, and Fine follows at 159.
                        AddToRecord(tGetFieldValue(cntr).PadRight(tFieldLength(cntr)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(cntr), -1);
                    }
                }

                // The 26 field lengths add up to exactly 253. The result is therefore always
                // tFixedRecLen characters long, with no padding or cutting needed here.
                return GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Fields are read in number order using tFieldLength alone. tFieldStartPosition is
                // not consulted, so changing one length shifts every later field. Characters
                // beyond 253 are ignored. If the buffer ends inside a field, that field and all
                // later ones come back empty, or all spaces when AutoTrimFields is off. Example: a
                // 250-character buffer fills fields up to ACDcode, while OffenseGUID, OffenseCount
                // and Filler come back empty. A null or empty buffer clears every field.
                PrepGetField(value);

                for (short cntr = 0; cntr <= (this.tFieldCount - 1); cntr = (short)(cntr + 1))
                {
                    if (tFieldName(cntr) != "VarPortion")
                    {
                        tSetFieldValue(cntr, GetField(tFieldLength(cntr)));
                    }
                    else
                    {
                        tSetFieldValue(cntr, GetField(-1));
                    }
                }
            }
        }

        public string CitationNum
        {
            get
            {
                return _citationNum;
            }

            set
            {
                // A value longer than the field keeps only its first 20 characters and is not
                // trimmed, even with AutoTrimFields on. A 25-character value that starts with two
                // spaces keeps those spaces. Shorter values are trimmed or padded according to the
                // flag. A null value throws on Length. Every setter below follows this rule with
                // its own length.
                if (value.Length > 20)
                {
                    _citationNum = value.Substring(0, 20);
                }
                else
                {
                    _citationNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Seq
        {
            get
            {
                return _seq;
            }

            set
            {
                if (value.Length > 2)
                {
                    _seq = value.Substring(0, 2);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string IBRcode
        {
            get
            {
                return _iBRcode;
            }

            set
            {
                if (value.Length > 3)
                {
                    _iBRcode = value.Substring(0, 3);
                }
                else
                {
                    _iBRcode = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string CourtCode
        {
            get
            {
                return _courtCode;
            }

            set
            {
                if (value.Length > 25)
                {
                    _courtCode = value.Substring(0, 25);
                }
                else
                {
                    _courtCode = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string Chapter
        {
            get
            {
                return _chapter;
            }

            set
            {
                if (value.Length > 10)
                {
                    _chapter = value.Substring(0, 10);
                }
                else
                {
                    _chapter = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Section
        {
            get
            {
                return _section;
            }

            set
            {
                if (value.Length > 20)
                {
                    _section = value.Substring(0, 20);
                }
                else
                {
                    _section = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string ChapSecSeq
        {
            get
            {
                return _chapSecSeq;
            }

            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string CriminalCivil
        {
            get
            {
                return _criminalCivil;
            }

            set
            {
                if (value.Length > 1)
                {
                    _criminalCivil = value.Substring(0, 1);
                }
                else
                {
                    _criminalCivil = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Desc
        {
            get
            {
                return _desc;
            }

            set
            {
                // Desc is the widest field. Any text past 75 characters is dropped without notice.
                if (value.Length > 75)
                {
                    _desc = value.Substring(0, 75);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 75);
                }
            }
        }

        public string Fine
        {
            get
            {
                return _fine;
            }

            set
            {
                if (value.Length > 10)
                {
                    _fine = value.Substring(0, 10);
                }
                else
                {
                    _fine = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string FelonyMisdomenor
        {
            get
            {
                return _felonyMisdomenor;
            }

            set
            {
                if (value.Length > 1)
                {
                    _felonyMisdomenor = value.Substring(0, 1);
                }
                else
                {
                    _felonyMisdomenor = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OffenseClass
        {
            get
            {
                return _offenseClass;
            }

            set
            {
                if (value.Length > 1)
                {
                    _offenseClass = value.Substring(0, 1);
                }
                else
                {
                    _offenseClass = GetAutoTrimmedField(value, 1);
                }
            }
        }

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

        public string ModifiedDate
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

        public string ModifiedTime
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

        public string ModifiedID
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

        public string CdlYN
        {
            get
            {
                return _cdlYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _cdlYN = value.Substring(0, 1);
                }
                else
                {
                    _cdlYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OffenseDegree
        {
            get
            {
                return _offenseDegree;
            }

            set
            {
                if (value.Length > 1)
                {
                    _offenseDegree = value.Substring(0, 1);
                }
                else
                {
                    _offenseDegree = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ExpungedYN
        {
            get
            {
                return _expungedYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _expungedYN = value.Substring(0, 1);
                }
                else
                {
                    _expungedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TrafficCourtCode
        {
            get
            {
                return _trafficCourtCode;
            }

            set
            {
                if (value.Length > 4)
                {
                    _trafficCourtCode = value.Substring(0, 4);
                }
                else
                {
                    _trafficCourtCode = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ACDcode
        {
            get
            {
                return _aCDcode;
            }

            set
            {
                if (value.Length > 3)
                {
                    _aCDcode = value.Substring(0, 3);
                }
                else
                {
                    _aCDcode = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string OffenseGUID
        {
            get
            {
                return _offenseGUID;
            }

            set
            {
                // Longer values are cut to 32 characters, and the content is not checked.
                if (value.Length > 32)
                {
                    _offenseGUID = value.Substring(0, 32);
                }
                else
                {
                    _offenseGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string OffenseCount
        {
            get
            {
                return _offenseCount;
            }

            set
            {
                if (value.Length > 1)
                {
                    _offenseCount = value.Substring(0, 1);
                }
                else
                {
                    _offenseCount = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                if (value.Length > 1)
                {
                    _filler = value.Substring(0, 1);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region Private Constants
        /// <summary>
        /// This is the end of the last field: Filler at 252 plus its length of 1 gives 253.
        /// </summary>
        private short _fixedRecordLength = 253;
        /// <summary>
        /// tRecBuffer and tClearRec loop over field numbers 0 to 25 using this count.
        /// </summary>
        private int _fieldCount = 26;
        #endregion

        #region Private Field Attributes
        /// <summary>
        /// Fields start as empty strings, not padded, even though AutoTrimFields starts false. Only
        /// an assignment pads a field, though tRecBuffer pads every field when it builds the
        /// record.
        /// </summary>
        private string _citationNum = String.Empty;
        private string _seq = String.Empty;
        private string _iBRcode = String.Empty;
        private string _courtCode = String.Empty;
        private string _chapter = String.Empty;
        private string _section = String.Empty;
        private string _chapSecSeq = String.Empty;
        private string _criminalCivil = String.Empty;
        private string _desc = String.Empty;
        private string _fine = String.Empty;
        private string _felonyMisdomenor = String.Empty;
        private string _offenseClass = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _cdlYN = String.Empty;
        private string _offenseDegree = String.Empty;
        private string _expungedYN = String.Empty;
        private string _trafficCourtCode = String.Empty;
        private string _aCDcode = String.Empty;
        private string _offenseGUID = String.Empty;
        private string _offenseCount = String.Empty;
        private string _filler = String.Empty;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor for QuaveVik.Zalvero.Common.Objects.CitDet
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public CitDet()
        {
            // Nothing to initialize.
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Interface method for IDispose.Dispose
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        ///     This method was generated with the QuaveVik Template
        /// </remarks>
        public void Dispose()
        {
            //Cleanup objects and Set Flags
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Call to Dispose, so that it can be overridden by further classes.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// Developer Notes:
        ///     This method was generated with the QuaveVik Template
        /// </remarks>
        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag set and do nothing.
            if (!_disposed)
            {
                //Cleanup Mananged Code
                _disposed = true;
            }
        }
        #endregion

        #region Field Methods and Attribute Properties
        /// <summary>
        /// Method to retrieve the field name at a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>String of field name.</returns>
        /// <remarks>
        /// Developer Notes:
        /// Right-pad the return value to what ever padding is needed!
        /// (Note: Padding is available as a C# method.)
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers 0 to 25 must match across every switch in this class, because
            // tRecBuffer pairs names, lengths and values by number alone. Numbers outside that
            // range get an empty name.
            switch (fieldNumber)
            {
                case 0: return ("CitationNum");
                case 1: return ("Seq");
                case 2: return ("IBRcode");
                case 3: return ("CourtCode");
                case 4: return ("Chapter");
                case 5: return ("Section");
                case 6: return ("ChapSecSeq");
                case 7: return ("CriminalCivil");
                case 8: return ("Desc");
                case 9: return ("Fine");
                case 10: return ("FelonyMisdomenor");
                case 11: return ("OffenseClass");
                case 12: return ("CreatedDate");
                case 13: return ("CreatedTime");
                case 14: return ("CreatedID");
                case 15: return ("ModifiedDate");
                case 16: return ("ModifiedTime");
                case 17: return ("ModifiedID");
                case 18: return ("CdlYN");
                case 19: return ("OffenseDegree");
                case 20: return ("ExpungedYN");
                case 21: return ("TrafficCourtCode");
                case 22: return ("ACDcode");
                case 23: return ("OffenseGUID");
                case 24: return ("OffenseCount");
                case 25: return ("Filler");
                default: return (String.Empty);
            }
        }

        /// <summary>
        /// Method to retrieve the field number for a given field name.
        /// </summary>
        /// <param name="fieldName">Case-sensitive field name as string.</param>
        /// <returns>Field number of field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldByName(String fieldName)
        {
            // Matching is exact and case-sensitive. Unknown names and null return -1.
            switch (fieldName)
            {
                case "CitationNum": return (0);
                case "Seq": return (1);
                case "IBRcode": return (2);
                case "CourtCode": return (3);
                case "Chapter": return (4);
                case "Section": return (5);
                case "ChapSecSeq": return (6);
                case "CriminalCivil": return (7);
                case "Desc": return (8);
                case "Fine": return (9);
                case "FelonyMisdomenor": return (10);
                case "OffenseClass": return (11);
                case "CreatedDate": return (12);
                case "CreatedTime": return (13);
                case "CreatedID": return (14);
                case "ModifiedDate": return (15);
                case "ModifiedTime": return (16);
                case "ModifiedID": return (17);
                case "CdlYN": return (18);
                case "OffenseDegree": return (19);
                case "ExpungedYN": return (20);
                case "TrafficCourtCode": return (21);
                case "ACDcode": return (22);
                case "OffenseGUID": return (23);
                case "OffenseCount": return (24);
                case "Filler": return (25);
                default: return (-1);
            }
        }

        /// <summary>
        /// Method to retrieve the field start position for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Start position of the field within the record.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, each the previous start plus the previous length.
            // Example: Desc at 84 is CriminalCivil at 83 plus 1, and Fine at 159 is 84 plus 75.
            // Unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0: return (0);
                case 1: return (20);
                case 2: return (22);
                case 3: return (25);
                case 4: return (50);
                case 5: return (60);
                case 6: return (80);
                case 7: return (83);
                case 8: return (84);
                case 9: return (159);
                case 10: return (169);
                case 11: return (170);
                case 12: return (171);
                case 13: return (179);
                case 14: return (183);
                case 15: return (190);
                case 16: return (198);
                case 17: return (202);
                case 18: return (209);
                case 19: return (210);
                case 20: return (211);
                case 21: return (212);
                case 22: return (216);
                case 23: return (219);
                case 24: return (251);
                case 25: return (252);
                default: return (0);
            }
        }

        /// <summary>
        /// Method to retrieve a field's length for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Length of the field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldLength(short fieldNumber)
        {
            // The 26 lengths sum to 253, which is tFixedRecLen. A change here needs matching
            // changes in tFieldStartPosition, the property setter and _fixedRecordLength. Unknown
            // numbers return 0.
            switch (fieldNumber)
            {
                case 0: return (20);
                case 1: return (2);
                case 2: return (3);
                case 3: return (25);
                case 4: return (10);
                case 5: return (20);
                case 6: return (3);
                case 7: return (1);
                case 8: return (75);
                case 9: return (10);
                case 10: return (1);
                case 11: return (1);
                case 12: return (8);
                case 13: return (4);
                case 14: return (7);
                case 15: return (8);
                case 16: return (4);
                case 17: return (7);
                case 18: return (1);
                case 19: return (1);
                case 20: return (1);
                case 21: return (4);
                case 22: return (3);
                case 23: return (32);
                case 24: return (1);
                case 25: return (1);
                default: return (0);
            }
        }

        /// <summary>
        /// Method to retrieve the field value as a string for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Trimmed string representation of the field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // The value is returned as stored. It is padded to the field length if it was assigned
            // with AutoTrimFields off, trimmed if the flag was on, and empty if the field was
            // never assigned.
            switch (fieldNumber)
            {
                case 0: return (CitationNum);
                case 1: return (Seq);
                case 2: return (IBRcode);
                case 3: return (CourtCode);
                case 4: return (Chapter);
                case 5: return (Section);
                case 6: return (ChapSecSeq);
                case 7: return (CriminalCivil);
                case 8: return (Desc);
                case 9: return (Fine);
                case 10: return (FelonyMisdomenor);
                case 11: return (OffenseClass);
                case 12: return (CreatedDate);
                case 13: return (CreatedTime);
                case 14: return (CreatedID);
                case 15: return (ModifiedDate);
                case 16: return (ModifiedTime);
                case 17: return (ModifiedID);
                case 18: return (CdlYN);
                case 19: return (OffenseDegree);
                case 20: return (ExpungedYN);
                case 21: return (TrafficCourtCode);
                case 22: return (ACDcode);
                case 23: return (OffenseGUID);
                case 24: return (OffenseCount);
                case 25: return (Filler);
                default: return (String.Empty);
            }
        }

        /// <summary>
        /// Method to set the field value for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <param name="fieldValue">String value to be set.</param>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so they are capped and trimmed or padded.
            // Unknown numbers change nothing.
            switch (fieldNumber)
            {
                case 0: CitationNum = fieldValue; break;
                case 1: Seq = fieldValue; break;
                case 2: IBRcode = fieldValue; break;
                case 3: CourtCode = fieldValue; break;
                case 4: Chapter = fieldValue; break;
                case 5: Section = fieldValue; break;
                case 6: ChapSecSeq = fieldValue; break;
                case 7: CriminalCivil = fieldValue; break;
                case 8: Desc = fieldValue; break;
                case 9: Fine = fieldValue; break;
                case 10: FelonyMisdomenor = fieldValue; break;
                case 11: OffenseClass = fieldValue; break;
                case 12: CreatedDate = fieldValue; break;
                case 13: CreatedTime = fieldValue; break;
                case 14: CreatedID = fieldValue; break;
                case 15: ModifiedDate = fieldValue; break;
                case 16: ModifiedTime = fieldValue; break;
                case 17: ModifiedID = fieldValue; break;
                case 18: CdlYN = fieldValue; break;
                case 19: OffenseDegree = fieldValue; break;
                case 20: ExpungedYN = fieldValue; break;
                case 21: TrafficCourtCode = fieldValue; break;
                case 22: ACDcode = fieldValue; break;
                case 23: OffenseGUID = fieldValue; break;
                case 24: OffenseCount = fieldValue; break;
                case 25: Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Method to clear all the record's fields.
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tClearRec()
        {
            // Afterwards each field is empty with AutoTrimFields on, or all spaces at its full
            // length with it off. A later tRecBuffer read gives 253 spaces either way.
            for (short cntr = 0; cntr <= (this.tFieldCount - 1); cntr = (short)(cntr + 1))
            {
                tSetFieldValue(cntr, string.Empty);
            }
        }

        /// <summary>
        /// Method to clone either the same or a similar wrapper object.
        /// </summary>
        /// <param name="sourceRecObj">Source wrapper object that implements the tRecBuffer property.</param>
        /// <remarks>
        /// The wrapper is cloned by its buffer.
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // The copy goes through tRecBuffer, so this instance's AutoTrimFields decides
                // trimming, not the source's. A null source, a type with another name, or any
                // failure during the copy clears this record instead of leaving its old values.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Only the simple type name is compared, but the property is looked up on
                        // this type. A source of a different type that shares the name therefore
                        // fails in GetValue and ends in the catch.
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Helper method to get a string value that is auto-trimmed prior to assignment.
        /// </summary>
        /// <param name="fieldValue">String value to auto-trim.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing white space. PadRight never shortens, so
            // callers must cut over-long values before calling this.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength); ;
            }
        }

        #region Field Build Helper Methods
        /// <summary>
        /// Helper method to initialize the use of the public record builder.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Helper method to append a given field to the record buffer.
        /// </summary>
        /// <param name="field">Field to append.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Every call in this class passes -1, so text is appended exactly as given and any
            // padding is done by the callers.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        #endregion

        #region Field Get Helper Methods
        /// <summary>
        /// Helper method to initialize the use of the public field parser.
        /// </summary>
        /// <param name="entireRecord">An entire record buffer split using this public method.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are 1-based, and GetField subtracts one for Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Helper method to parse out a single field from an entire record, by its length.
        /// </summary>
        /// <param name="fieldLength">
        /// Number of characters to parse out of the current position.
        /// Zero means assume the remainder of buffer.
        /// </param>
        /// <returns>Single field of the given length from the split record buffer.</returns>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // Once the position is -1, every later field reads as empty without touching the
                // buffer.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the slot runs past the end of the buffer. The
                        // catch then returns empty and marks the end, so a field cut short by the
                        // buffer is dropped whole. Example: a 30-character buffer yields
                        // CitationNum, Seq and IBRcode, which end at 25, while CourtCode
                        // (characters 26 to 50) and every later field come back empty.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reading the 253rd character marks the end here. In a longer buffer the
                        // position simply moves past Filler, and nothing further is read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;

                return (string.Empty);
            }

            return (returnValue);
        }

        #endregion

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            // Only a record shorter than the minimum is padded. A longer one is returned whole.
            if ((_recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
                    record = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);               
                }
                else
                // No minimum length
                {
                    record =  _recordToBuild;               
                }
            }
            else
            {
                record =  _recordToBuild;               
            }
            return record;
        }

        #endregion
    }
}
