/*
 * Holds one fixed-width text record of 73 string fields and converts it to and from a single
 * 416-character line. Each field has an index, a name, a zero-based start offset and a width.
 * These are kept in parallel switch tables that must agree with one another and with the
 * properties. Reading tRecBuffer walks the indexes in order, pads each value to its width and
 * joins them. Writing it walks the same order, cutting consecutive slices off the given string
 * with a one-based cursor and passing each through its property setter. Every setter caps the
 * value at its width and then trims or pads it according to AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class Serial : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// String being split by GetField. PrepGetField sets it at the start of each tRecBuffer
        /// assignment, and it keeps that value until the next assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read from _recordToSplit. Any
        /// value of zero or below means the record is used up, and GetField then returns empty
        /// strings. The code uses -1 for that state.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord clears it, AddToRecord appends
        /// each field in order, and GetRecord pads the result to the fixed length.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// False by default. Values that are set are then padded with spaces to their full width
        /// rather than trimmed.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Set by the first Dispose call. Later Dispose calls see it and do nothing more.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Chooses how the setters store short values: trimmed of leading and trailing white space
        /// when true, right-padded with spaces to the field width when false. Values longer than
        /// the width are cut in both modes.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it back, so every stored
                // field is renormalized under the new flag. For example, CompanyName "Acme" stored
                // under false is 60 characters. After switching to true, the getter emits those 60
                // characters, the setter slices them back out, and Trim leaves "Acme". Switching
                // back to false pads it to 60 again. Without this line, values already stored
                // would keep the old form until set again.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Upper bound for every field loop in this class, covering indexes 0 to 72. It must equal
        /// the number of cases in the switch tables, or the loops would skip fields or hit the
        /// default cases.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Equals the start of the last field plus its width: Filler starts at 412 and is 4 wide,
        /// giving 416. GetRecord pads any shorter built record to this length.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The whole record as one string. The getter serializes the fields and the setter parses
        /// them. AutoTrimFields and tClone both rely on round-tripping through this property.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build buffer, so each read starts from nothing instead of
                // appending to the previous result.
                PrepAddToRecord();

                // The loop order sets the layout. Field N lands right after field N-1, which is
                // why the offsets in tFieldStartPosition are running sums of tFieldLength.
                for (short fld = 0; fld <= tFieldCount - 1; ++fld)
                {
                    // A field named VarPortion is appended unpadded; every other field is padded
                    // to its width. PadRight never shortens a string, so the layout holds only
                    // while each stored value is no longer than its width, which the setters
                    // enforce. The -1 tells AddToRecord to append the text as given.
                    if (tFieldName(fld) != "VarPortion")
                        AddToRecord(tGetFieldValue(fld).PadRight(tFieldLength(fld)), -1);
                    else if (tFieldName(fld) == "VarPortion")
                        AddToRecord(tGetFieldValue(fld), -1);
                }

                // After every field is padded, the built text is 416 characters long. GetRecord
                // pads any shorter result with spaces up to 416.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the parser at the incoming string and resets the cursor to the first
                // character before any field is read.
                PrepGetField(value);

                // Must visit fields in the same order as the getter. Each GetField call advances
                // the cursor past the slice it returned.
                for (short fld = 0; fld <= tFieldCount - 1; ++fld)
                {
                    // Each slice goes through tSetFieldValue and so through the property setter,
                    // which applies the AutoTrimFields rule. If the input is null or too short,
                    // GetField returns empty strings, and those are stored under the same rule.
                    if (tFieldName(fld) != "VarPortion")
                        tSetFieldValue(fld, GetField(tFieldLength(fld)));
                    else if (tFieldName(fld) == "VarPortion")
                        tSetFieldValue(fld, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Char(2)
        /// </summary>
        public string Prefix
        {
            // Field index 0, occupying offsets 0 and 1 of the record.
            get { return _prefix; }
            set
            {
                // Values longer than the width are cut with Substring and never trimmed. With
                // AutoTrimFields on, " AB" becomes " A", keeping the leading space, while " A"
                // becomes "A". Shorter values go to GetAutoTrimmedField. A null value throws on
                // the Length check.
                if (value.Length > 2)
                    _prefix = value.Substring(0, 2);
                else
                    _prefix = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Char(6)
        /// </summary>
        public string NUM
        {
            // Field index 1, offsets 2 to 7. For example, "1234567" is stored as "123456", and
            // "12" becomes "12" plus four spaces when AutoTrimFields is off.
            get { return _nUM; }
            set
            {
                if (value.Length > 6)
                    _nUM = value.Substring(0, 6);
                else
                    _nUM = GetAutoTrimmedField(value, 6);
            }
        }
        /// <summary>
        /// Char(60)
        /// </summary>
        public string CompanyName
        {
            // Field index 2, offsets 8 to 67. It is one of the four 60-wide fields, along with
            // Comment1, Comment2 and Comment3.
            get { return _companyName; }
            set
            {
                if (value.Length > 60)
                    _companyName = value.Substring(0, 60);
                else
                    _companyName = GetAutoTrimmedField(value, 60);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string DemoYN
        {
            // Field index 3, a single character at offset 68. Any longer value keeps only its
            // first character.
            get { return _demoYN; }
            set
            {
                if (value.Length > 1)
                    _demoYN = value.Substring(0, 1);
                else
                    _demoYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(8)
        /// </summary>
        public string StartDate
        {
            // Field index 4, offsets 69 to 76. For example, "ABCDEFGHIJ" is stored as "ABCDEFGH".
            get { return _startDate; }
            set
            {
                if (value.Length > 8)
                    _startDate = value.Substring(0, 8);
                else
                    _startDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Char(8)
        /// </summary>
        public string StopDate
        {
            // Field index 5, offsets 77 to 84. Same eight-character rule as StartDate.
            get { return _stopDate; }
            set
            {
                if (value.Length > 8)
                    _stopDate = value.Substring(0, 8);
                else
                    _stopDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Char(12)
        /// </summary>
        public string SerialNum
        {
            // Field index 6, offsets 85 to 96.
            get { return _serialNum; }
            set
            {
                if (value.Length > 12)
                    _serialNum = value.Substring(0, 12);
                else
                    _serialNum = GetAutoTrimmedField(value, 12);
            }
        }
        /// <summary>
        /// Char(8)
        /// </summary>
        public string CreateDate
        {
            // Field index 7, offsets 97 to 104. It is a different field from CreatedDate at index
            // 46.
            get { return _createDate; }
            set
            {
                if (value.Length > 8)
                    _createDate = value.Substring(0, 8);
                else
                    _createDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Char(60)
        /// </summary>
        public string Comment1
        {
            // Field index 8, offsets 105 to 164.
            get { return _comment1; }
            set
            {
                if (value.Length > 60)
                    _comment1 = value.Substring(0, 60);
                else
                    _comment1 = GetAutoTrimmedField(value, 60);
            }
        }
        /// <summary>
        /// Char(60)
        /// </summary>
        public string Comment2
        {
            // Field index 9, offsets 165 to 224.
            get { return _comment2; }
            set
            {
                if (value.Length > 60)
                    _comment2 = value.Substring(0, 60);
                else
                    _comment2 = GetAutoTrimmedField(value, 60);
            }
        }
        /// <summary>
        /// Char(60)
        /// </summary>
        public string Comment3
        {
            // Field index 10, offsets 225 to 284.
            get { return _comment3; }
            set
            {
                if (value.Length > 60)
                    _comment3 = value.Substring(0, 60);
                else
                    _comment3 = GetAutoTrimmedField(value, 60);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string LanYN
        {
            // Field index 11, offset 285.
            get { return _lanYN; }
            set
            {
                if (value.Length > 1)
                    _lanYN = value.Substring(0, 1);
                else
                    _lanYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string CfsYNS
        {
            // Field index 12, offset 286.
            get { return _cfsYNS; }
            set
            {
                if (value.Length > 1)
                    _cfsYNS = value.Substring(0, 1);
                else
                    _cfsYNS = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(7)
        /// </summary>
        public string QuestID
        {
            // Field index 13, offsets 287 to 293.
            get { return _questID; }
            set
            {
                if (value.Length > 7)
                    _questID = value.Substring(0, 7);
                else
                    _questID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Char(2)
        /// </summary>
        public string QuestLocation
        {
            // Field index 14, offsets 294 and 295.
            get { return _questLocation; }
            set
            {
                if (value.Length > 2)
                    _questLocation = value.Substring(0, 2);
                else
                    _questLocation = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string E911YN
        {
            // Field index 15, offset 296. It is the first of a run of one-character fields that
            // ends at index 34.
            get { return _e911YN; }
            set
            {
                if (value.Length > 1)
                    _e911YN = value.Substring(0, 1);
                else
                    _e911YN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ImagingYN
        {
            // Field index 16, offset 297.
            get { return _imagingYN; }
            set
            {
                if (value.Length > 1)
                    _imagingYN = value.Substring(0, 1);
                else
                    _imagingYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string SigcomYN
        {
            // Field index 17, offset 298.
            get { return _sigcomYN; }
            set
            {
                if (value.Length > 1)
                    _sigcomYN = value.Substring(0, 1);
                else
                    _sigcomYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string EastonYN
        {
            // Field index 18, offset 299.
            get { return _eastonYN; }
            set
            {
                if (value.Length > 1)
                    _eastonYN = value.Substring(0, 1);
                else
                    _eastonYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ReportWriterYN
        {
            // Field index 19, offset 300.
            get { return _reportWriterYN; }
            set
            {
                if (value.Length > 1)
                    _reportWriterYN = value.Substring(0, 1);
                else
                    _reportWriterYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string SCAYN
        {
            // Field index 20, offset 301.
            get { return _sCAYN; }
            set
            {
                if (value.Length > 1)
                    _sCAYN = value.Substring(0, 1);
                else
                    _sCAYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string PacketClusterYN
        {
            // Field index 21, offset 302.
            get { return _packetClusterYN; }
            set
            {
                if (value.Length > 1)
                    _packetClusterYN = value.Substring(0, 1);
                else
                    _packetClusterYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string DatamaxxYN
        {
            // Field index 22, offset 303.
            get { return _datamaxxYN; }
            set
            {
                if (value.Length > 1)
                    _datamaxxYN = value.Substring(0, 1);
                else
                    _datamaxxYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string MPSlapYN
        {
            // Field index 23, offset 304.
            get { return _mPSlapYN; }
            set
            {
                if (value.Length > 1)
                    _mPSlapYN = value.Substring(0, 1);
                else
                    _mPSlapYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string RMSlapYN
        {
            // Field index 24, offset 305.
            get { return _rMSlapYN; }
            set
            {
                if (value.Length > 1)
                    _rMSlapYN = value.Substring(0, 1);
                else
                    _rMSlapYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string FMSlapYN
        {
            // Field index 25, offset 306.
            get { return _fMSlapYN; }
            set
            {
                if (value.Length > 1)
                    _fMSlapYN = value.Substring(0, 1);
                else
                    _fMSlapYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string INVlapYN
        {
            // Field index 26, offset 307.
            get { return _iNVlapYN; }
            set
            {
                if (value.Length > 1)
                    _iNVlapYN = value.Substring(0, 1);
                else
                    _iNVlapYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string StandAloneAMSYN
        {
            // Field index 27, offset 308.
            get { return _standAloneAMSYN; }
            set
            {
                if (value.Length > 1)
                    _standAloneAMSYN = value.Substring(0, 1);
                else
                    _standAloneAMSYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string DispatchFireYNO
        {
            // Field index 28, offset 309.
            get { return _dispatchFireYNO; }
            set
            {
                if (value.Length > 1)
                    _dispatchFireYNO = value.Substring(0, 1);
                else
                    _dispatchFireYNO = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string FireLiteYN
        {
            // Field index 29, offset 310.
            get { return _fireLiteYN; }
            set
            {
                if (value.Length > 1)
                    _fireLiteYN = value.Substring(0, 1);
                else
                    _fireLiteYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string DispatchYN
        {
            // Field index 30, offset 311.
            get { return _dispatchYN; }
            set
            {
                if (value.Length > 1)
                    _dispatchYN = value.Substring(0, 1);
                else
                    _dispatchYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string RecordsYN
        {
            // Field index 31, offset 312.
            get { return _recordsYN; }
            set
            {
                if (value.Length > 1)
                    _recordsYN = value.Substring(0, 1);
                else
                    _recordsYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string BtrieveYN
        {
            // Field index 32, offset 313.
            get { return _btrieveYN; }
            set
            {
                if (value.Length > 1)
                    _btrieveYN = value.Substring(0, 1);
                else
                    _btrieveYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string CFSwithVehicleOptionYN
        {
            // Field index 33, offset 314.
            get { return _cFSwithVehicleOptionYN; }
            set
            {
                if (value.Length > 1)
                    _cFSwithVehicleOptionYN = value.Substring(0, 1);
                else
                    _cFSwithVehicleOptionYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string SeperateFromPDYN
        {
            // Field index 34, offset 315. It is the last of the one-character run that began at
            // index 15.
            get { return _seperateFromPDYN; }
            set
            {
                if (value.Length > 1)
                    _seperateFromPDYN = value.Substring(0, 1);
                else
                    _seperateFromPDYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(2)
        /// </summary>
        public string State
        {
            // Field index 35, offsets 316 and 317. It is the only two-wide field between
            // QuestLocation and the created block.
            get { return _state; }
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string SpokeDWNYN
        {
            // Field index 36, offset 318.
            get { return _spokeDWNYN; }
            set
            {
                if (value.Length > 1)
                    _spokeDWNYN = value.Substring(0, 1);
                else
                    _spokeDWNYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string Digitize
        {
            // Field index 37, offset 319.
            get { return _digitize; }
            set
            {
                if (value.Length > 1)
                    _digitize = value.Substring(0, 1);
                else
                    _digitize = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string FingerprintInterface
        {
            // Field index 38, offset 320.
            get { return _fingerprintInterface; }
            set
            {
                if (value.Length > 1)
                    _fingerprintInterface = value.Substring(0, 1);
                else
                    _fingerprintInterface = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string TelepartnerYN
        {
            // Field index 39, offset 321.
            get { return _telepartnerYN; }
            set
            {
                if (value.Length > 1)
                    _telepartnerYN = value.Substring(0, 1);
                else
                    _telepartnerYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ZalveroMobileYN
        {
            // Field index 40, offset 322.
            get { return _zalveroMobileYN; }
            set
            {
                if (value.Length > 1)
                    _zalveroMobileYN = value.Substring(0, 1);
                else
                    _zalveroMobileYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ZalveroMAPYN
        {
            // Field index 41, offset 323.
            get { return _zalveroMAPYN; }
            set
            {
                if (value.Length > 1)
                    _zalveroMAPYN = value.Substring(0, 1);
                else
                    _zalveroMAPYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string CollegeInstalledYN
        {
            // Field index 42, offset 324.
            get { return _collegeInstalledYN; }
            set
            {
                if (value.Length > 1)
                    _collegeInstalledYN = value.Substring(0, 1);
                else
                    _collegeInstalledYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string StateIntActivated
        {
            // Field index 43, offset 325.
            get { return _stateIntActivated; }
            set
            {
                if (value.Length > 1)
                    _stateIntActivated = value.Substring(0, 1);
                else
                    _stateIntActivated = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string Barcoding
        {
            // Field index 44, offset 326.
            get { return _barcoding; }
            set
            {
                if (value.Length > 1)
                    _barcoding = value.Substring(0, 1);
                else
                    _barcoding = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string AdvancedPublicSafetyInt
        {
            // Field index 45, offset 327.
            get { return _advancedPublicSafetyInt; }
            set
            {
                if (value.Length > 1)
                    _advancedPublicSafetyInt = value.Substring(0, 1);
                else
                    _advancedPublicSafetyInt = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(8)
        /// </summary>
        public string CreatedDate
        {
            // Field index 46, offsets 328 to 335.
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Char(4)
        /// </summary>
        public string CreatedTime
        {
            // Field index 47, offsets 336 to 339.
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Char(20)
        /// </summary>
        public string CreatedID
        {
            // Field index 48, offsets 340 to 359.
            get { return _createdID; }
            set
            {
                if (value.Length > 20)
                    _createdID = value.Substring(0, 20);
                else
                    _createdID = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Char(8)
        /// </summary>
        public string ModifiedByDate
        {
            // Field index 49, offsets 360 to 367.
            get { return _modifiedByDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedByDate = value.Substring(0, 8);
                else
                    _modifiedByDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Char(4)
        /// </summary>
        public string ModifiedByTime
        {
            // Field index 50, offsets 368 to 371.
            get { return _modifiedByTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedByTime = value.Substring(0, 4);
                else
                    _modifiedByTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Char(20)
        /// </summary>
        public string ModifiedByID
        {
            // Field index 51, offsets 372 to 391.
            get { return _modifiedByID; }
            set
            {
                if (value.Length > 20)
                    _modifiedByID = value.Substring(0, 20);
                else
                    _modifiedByID = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string CrossAgencyYN
        {
            // Field index 52, offset 392. It begins a run of one-character fields that ends at
            // index 71.
            get { return _crossAgencyYN; }
            set
            {
                if (value.Length > 1)
                    _crossAgencyYN = value.Substring(0, 1);
                else
                    _crossAgencyYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string RMSIntYN
        {
            // Field index 53, offset 393.
            get { return _rMSIntYN; }
            set
            {
                if (value.Length > 1)
                    _rMSIntYN = value.Substring(0, 1);
                else
                    _rMSIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string MPSIntYN
        {
            // Field index 54, offset 394.
            get { return _mPSIntYN; }
            set
            {
                if (value.Length > 1)
                    _mPSIntYN = value.Substring(0, 1);
                else
                    _mPSIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string FMSIntYN
        {
            // Field index 55, offset 395.
            get { return _fMSIntYN; }
            set
            {
                if (value.Length > 1)
                    _fMSIntYN = value.Substring(0, 1);
                else
                    _fMSIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string INVIntYN
        {
            // Field index 56, offset 396.
            get { return _iNVIntYN; }
            set
            {
                if (value.Length > 1)
                    _iNVIntYN = value.Substring(0, 1);
                else
                    _iNVIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string EMSIntYN
        {
            // Field index 57, offset 397.
            get { return _eMSIntYN; }
            set
            {
                if (value.Length > 1)
                    _eMSIntYN = value.Substring(0, 1);
                else
                    _eMSIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string UseTxtToSpkYN
        {
            // Field index 58, offset 398.
            get { return _useTxtToSpkYN; }
            set
            {
                if (value.Length > 1)
                    _useTxtToSpkYN = value.Substring(0, 1);
                else
                    _useTxtToSpkYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string UseSpkToTxtYN
        {
            // Field index 59, offset 399.
            get { return _useSpkToTxtYN; }
            set
            {
                if (value.Length > 1)
                    _useSpkToTxtYN = value.Substring(0, 1);
                else
                    _useSpkToTxtYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string PelvirelInterfaceYN
        {
            // Field index 60, offset 400.
            get { return _pelvirelInterfaceYN; }
            set
            {
                if (value.Length > 1)
                    _pelvirelInterfaceYN = value.Substring(0, 1);
                else
                    _pelvirelInterfaceYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string CIVIntYN
        {
            // Field index 61, offset 401.
            get { return _cIVIntYN; }
            set
            {
                if (value.Length > 1)
                    _cIVIntYN = value.Substring(0, 1);
                else
                    _cIVIntYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string AllowSOLRARA
        {
            // Field index 62, offset 402.
            get { return _allowSOLRARA; }
            set
            {
                if (value.Length > 1)
                    _allowSOLRARA = value.Substring(0, 1);
                else
                    _allowSOLRARA = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string AllowTRACS
        {
            // Field index 63, offset 403.
            get { return _allowTRACS; }
            set
            {
                if (value.Length > 1)
                    _allowTRACS = value.Substring(0, 1);
                else
                    _allowTRACS = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ActivateTRACSAccidentYN
        {
            // Field index 64, offset 404.
            get { return _activateTRACSAccidentYN; }
            set
            {
                if (value.Length > 1)
                    _activateTRACSAccidentYN = value.Substring(0, 1);
                else
                    _activateTRACSAccidentYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ActivateTRACSCitationYN
        {
            // Field index 65, offset 405.
            get { return _activateTRACSCitationYN; }
            set
            {
                if (value.Length > 1)
                    _activateTRACSCitationYN = value.Substring(0, 1);
                else
                    _activateTRACSCitationYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string E911CSvr
        {
            // Field index 66, offset 406.
            get { return _e911CSvr; }
            set
            {
                if (value.Length > 1)
                    _e911CSvr = value.Substring(0, 1);
                else
                    _e911CSvr = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ProQACommYN
        {
            // Field index 67, offset 407.
            get { return _proQACommYN; }
            set
            {
                if (value.Length > 1)
                    _proQACommYN = value.Substring(0, 1);
                else
                    _proQACommYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string OrtivusSweetBillingYN
        {
            // Field index 68, offset 408.
            get { return _ortivusSweetBillingYN; }
            set
            {
                if (value.Length > 1)
                    _ortivusSweetBillingYN = value.Substring(0, 1);
                else
                    _ortivusSweetBillingYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ExportAttendance
        {
            // Field index 69, offset 409.
            get { return _exportAttendance; }
            set
            {
                if (value.Length > 1)
                    _exportAttendance = value.Substring(0, 1);
                else
                    _exportAttendance = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string ExportTransportAttendance
        {
            // Field index 70, offset 410.
            get { return _exportTransportAttendance; }
            set
            {
                if (value.Length > 1)
                    _exportTransportAttendance = value.Substring(0, 1);
                else
                    _exportTransportAttendance = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(1)
        /// </summary>
        public string KingfisherYN
        {
            // Field index 71, offset 411.
            get { return _kingfisherYN; }
            set
            {
                if (value.Length > 1)
                    _kingfisherYN = value.Substring(0, 1);
                else
                    _kingfisherYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Char(4)
        /// </summary>
        public string Filler
        {
            // Field index 72, offsets 412 to 415. It is the last field, so its end defines the
            // 416-character record length.
            get { return _filler; }
            set
            {
                if (value.Length > 4)
                    _filler = value.Substring(0, 4);
                else
                    _filler = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Must equal the sum of all widths in tFieldLength. If a field's width changes, this
        /// value, the later start offsets and the property's cap must all change together.
        /// </summary>
        private short _fixedRecordLength = 416;
        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue. It is read through tFieldCount.
        /// </summary>
        private int _fieldCount = 73;

        /// <summary>
        /// Backing values start as empty strings, not padded. Reading a property before it is set
        /// returns "" even when AutoTrimFields is off. Reading tRecBuffer on a fresh instance still
        /// yields 416 spaces because the getter pads each value.
        /// </summary>
        private string _prefix = string.Empty;
        private string _nUM = string.Empty;
        private string _companyName = string.Empty;
        private string _demoYN = string.Empty;
        private string _startDate = string.Empty;
        private string _stopDate = string.Empty;
        private string _serialNum = string.Empty;
        private string _createDate = string.Empty;
        private string _comment1 = string.Empty;
        private string _comment2 = string.Empty;
        private string _comment3 = string.Empty;
        private string _lanYN = string.Empty;
        private string _cfsYNS = string.Empty;
        private string _questID = string.Empty;
        private string _questLocation = string.Empty;
        private string _e911YN = string.Empty;
        private string _imagingYN = string.Empty;
        private string _sigcomYN = string.Empty;
        private string _eastonYN = string.Empty;
        private string _reportWriterYN = string.Empty;
        private string _sCAYN = string.Empty;
        private string _packetClusterYN = string.Empty;
        private string _datamaxxYN = string.Empty;
        private string _mPSlapYN = string.Empty;
        private string _rMSlapYN = string.Empty;
        private string _fMSlapYN = string.Empty;
        private string _iNVlapYN = string.Empty;
        private string _standAloneAMSYN = string.Empty;
        private string _dispatchFireYNO = string.Empty;
        private string _fireLiteYN = string.Empty;
        private string _dispatchYN = string.Empty;
        private string _recordsYN = string.Empty;
        private string _btrieveYN = string.Empty;
        private string _cFSwithVehicleOptionYN = string.Empty;
        private string _seperateFromPDYN = string.Empty;
        private string _state = string.Empty;
        private string _spokeDWNYN = string.Empty;
        private string _digitize = string.Empty;
        private string _fingerprintInterface = string.Empty;
        private string _telepartnerYN = string.Empty;
        private string _zalveroMobileYN = string.Empty;
        private string _zalveroMAPYN = string.Empty;
        private string _collegeInstalledYN = string.Empty;
        private string _stateIntActivated = string.Empty;
        private string _barcoding = string.Empty;
        private string _advancedPublicSafetyInt = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedByDate = string.Empty;
        private string _modifiedByTime = string.Empty;
        private string _modifiedByID = string.Empty;
        private string _crossAgencyYN = string.Empty;
        private string _rMSIntYN = string.Empty;
        private string _mPSIntYN = string.Empty;
        private string _fMSIntYN = string.Empty;
        private string _iNVIntYN = string.Empty;
        private string _eMSIntYN = string.Empty;
        private string _useTxtToSpkYN = string.Empty;
        private string _useSpkToTxtYN = string.Empty;
        private string _pelvirelInterfaceYN = string.Empty;
        private string _cIVIntYN = string.Empty;
        private string _allowSOLRARA = string.Empty;
        private string _allowTRACS = string.Empty;
        private string _activateTRACSAccidentYN = string.Empty;
        private string _activateTRACSCitationYN = string.Empty;
        private string _e911CSvr = string.Empty;
        private string _proQACommYN = string.Empty;
        private string _ortivusSweetBillingYN = string.Empty;
        private string _exportAttendance = string.Empty;
        private string _exportTransportAttendance = string.Empty;
        private string _kingfisherYN = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Leaves every field at its initializer. Callers fill the record either through the
        /// properties or by assigning tRecBuffer.
        /// </summary>
        public Serial()
        {
        }

        /// <summary>
        /// Calls the private overload and then tells the runtime not to run a finalizer for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing argument is not consulted. The body only sets _disposed the first time, so
        /// repeated calls are harmless no-ops.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps an index from 0 to 72 to its property name. Any other index yields an empty string,
        /// and so does the VarPortion comparison in tRecBuffer.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Prefix";
                case 1:
                    return "NUM";
                case 2:
                    return "CompanyName";
                case 3:
                    return "DemoYN";
                case 4:
                    return "StartDate";
                case 5:
                    return "StopDate";
                case 6:
                    return "SerialNum";
                case 7:
                    return "CreateDate";
                case 8:
                    return "Comment1";
                case 9:
                    return "Comment2";
                case 10:
                    return "Comment3";
                case 11:
                    return "LanYN";
                case 12:
                    return "CfsYNS";
                case 13:
                    return "QuestID";
                case 14:
                    return "QuestLocation";
                case 15:
                    return "E911YN";
                case 16:
                    return "ImagingYN";
                case 17:
                    return "SigcomYN";
                case 18:
                    return "EastonYN";
                case 19:
                    return "ReportWriterYN";
                case 20:
                    return "SCAYN";
                case 21:
                    return "PacketClusterYN";
                case 22:
                    return "DatamaxxYN";
                case 23:
                    return "MPSlapYN";
                case 24:
                    return "RMSlapYN";
                case 25:
                    return "FMSlapYN";
                case 26:
                    return "INVlapYN";
                case 27:
                    return "StandAloneAMSYN";
                case 28:
                    return "DispatchFireYNO";
                case 29:
                    return "FireLiteYN";
                case 30:
                    return "DispatchYN";
                case 31:
                    return "RecordsYN";
                case 32:
                    return "BtrieveYN";
                case 33:
                    return "CFSwithVehicleOptionYN";
                case 34:
                    return "SeperateFromPDYN";
                case 35:
                    return "State";
                case 36:
                    return "SpokeDWNYN";
                case 37:
                    return "Digitize";
                case 38:
                    return "FingerprintInterface";
                case 39:
                    return "TelepartnerYN";
                case 40:
                    return "ZalveroMobileYN";
                case 41:
                    return "ZalveroMAPYN";
                case 42:
                    return "CollegeInstalledYN";
                case 43:
                    return "StateIntActivated";
                case 44:
                    return "Barcoding";
                case 45:
                    return "AdvancedPublicSafetyInt";
                case 46:
                    return "CreatedDate";
                case 47:
                    return "CreatedTime";
                case 48:
                    return "CreatedID";
                case 49:
                    return "ModifiedByDate";
                case 50:
                    return "ModifiedByTime";
                case 51:
                    return "ModifiedByID";
                case 52:
                    return "CrossAgencyYN";
                case 53:
                    return "RMSIntYN";
                case 54:
                    return "MPSIntYN";
                case 55:
                    return "FMSIntYN";
                case 56:
                    return "INVIntYN";
                case 57:
                    return "EMSIntYN";
                case 58:
                    return "UseTxtToSpkYN";
                case 59:
                    return "UseSpkToTxtYN";
                case 60:
                    return "PelvirelInterfaceYN";
                case 61:
                    return "CIVIntYN";
                case 62:
                    return "AllowSOLRARA";
                case 63:
                    return "AllowTRACS";
                case 64:
                    return "ActivateTRACSAccidentYN";
                case 65:
                    return "ActivateTRACSCitationYN";
                case 66:
                    return "E911CSvr";
                case 67:
                    return "ProQACommYN";
                case 68:
                    return "OrtivusSweetBillingYN";
                case 69:
                    return "ExportAttendance";
                case 70:
                    return "ExportTransportAttendance";
                case 71:
                    return "KingfisherYN";
                case 72:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, so "prefix" returns -1
        /// just as an unknown name does. A null name matches no case and also falls to -1.
        /// </summary>
        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "Prefix":
                    return 0;
                case "NUM":
                    return 1;
                case "CompanyName":
                    return 2;
                case "DemoYN":
                    return 3;
                case "StartDate":
                    return 4;
                case "StopDate":
                    return 5;
                case "SerialNum":
                    return 6;
                case "CreateDate":
                    return 7;
                case "Comment1":
                    return 8;
                case "Comment2":
                    return 9;
                case "Comment3":
                    return 10;
                case "LanYN":
                    return 11;
                case "CfsYNS":
                    return 12;
                case "QuestID":
                    return 13;
                case "QuestLocation":
                    return 14;
                case "E911YN":
                    return 15;
                case "ImagingYN":
                    return 16;
                case "SigcomYN":
                    return 17;
                case "EastonYN":
                    return 18;
                case "ReportWriterYN":
                    return 19;
                case "SCAYN":
                    return 20;
                case "PacketClusterYN":
                    return 21;
                case "DatamaxxYN":
                    return 22;
                case "MPSlapYN":
                    return 23;
                case "RMSlapYN":
                    return 24;
                case "FMSlapYN":
                    return 25;
                case "INVlapYN":
                    return 26;
                case "StandAloneAMSYN":
                    return 27;
                case "DispatchFireYNO":
                    return 28;
                case "FireLiteYN":
                    return 29;
                case "DispatchYN":
                    return 30;
                case "RecordsYN":
                    return 31;
                case "BtrieveYN":
                    return 32;
                case "CFSwithVehicleOptionYN":
                    return 33;
                case "SeperateFromPDYN":
                    return 34;
                case "State":
                    return 35;
                case "SpokeDWNYN":
                    return 36;
                case "Digitize":
                    return 37;
                case "FingerprintInterface":
                    return 38;
                case "TelepartnerYN":
                    return 39;
                case "ZalveroMobileYN":
                    return 40;
                case "ZalveroMAPYN":
                    return 41;
                case "CollegeInstalledYN":
                    return 42;
                case "StateIntActivated":
                    return 43;
                case "Barcoding":
                    return 44;
                case "AdvancedPublicSafetyInt":
                    return 45;
                case "CreatedDate":
                    return 46;
                case "CreatedTime":
                    return 47;
                case "CreatedID":
                    return 48;
                case "ModifiedByDate":
                    return 49;
                case "ModifiedByTime":
                    return 50;
                case "ModifiedByID":
                    return 51;
                case "CrossAgencyYN":
                    return 52;
                case "RMSIntYN":
                    return 53;
                case "MPSIntYN":
                    return 54;
                case "FMSIntYN":
                    return 55;
                case "INVIntYN":
                    return 56;
                case "EMSIntYN":
                    return 57;
                case "UseTxtToSpkYN":
                    return 58;
                case "UseSpkToTxtYN":
                    return 59;
                case "PelvirelInterfaceYN":
                    return 60;
                case "CIVIntYN":
                    return 61;
                case "AllowSOLRARA":
                    return 62;
                case "AllowTRACS":
                    return 63;
                case "ActivateTRACSAccidentYN":
                    return 64;
                case "ActivateTRACSCitationYN":
                    return 65;
                case "E911CSvr":
                    return 66;
                case "ProQACommYN":
                    return 67;
                case "OrtivusSweetBillingYN":
                    return 68;
                case "ExportAttendance":
                    return 69;
                case "ExportTransportAttendance":
                    return 70;
                case "KingfisherYN":
                    return 71;
                case "Filler":
                    return 72;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns zero-based offsets within the 416-character record, each being the previous
        /// start plus the previous width. For example, field 3 starts at 68 because 8 + 60 = 68. An
        /// out-of-range index also returns 0, the same as field 0, so callers must check the index
        /// themselves.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 8;
                case 3:
                    return 68;
                case 4:
                    return 69;
                case 5:
                    return 77;
                case 6:
                    return 85;
                case 7:
                    return 97;
                case 8:
                    return 105;
                case 9:
                    return 165;
                case 10:
                    return 225;
                case 11:
                    return 285;
                case 12:
                    return 286;
                case 13:
                    return 287;
                case 14:
                    return 294;
                case 15:
                    return 296;
                case 16:
                    return 297;
                case 17:
                    return 298;
                case 18:
                    return 299;
                case 19:
                    return 300;
                case 20:
                    return 301;
                case 21:
                    return 302;
                case 22:
                    return 303;
                case 23:
                    return 304;
                case 24:
                    return 305;
                case 25:
                    return 306;
                case 26:
                    return 307;
                case 27:
                    return 308;
                case 28:
                    return 309;
                case 29:
                    return 310;
                case 30:
                    return 311;
                case 31:
                    return 312;
                case 32:
                    return 313;
                case 33:
                    return 314;
                case 34:
                    return 315;
                case 35:
                    return 316;
                case 36:
                    return 318;
                case 37:
                    return 319;
                case 38:
                    return 320;
                case 39:
                    return 321;
                case 40:
                    return 322;
                case 41:
                    return 323;
                case 42:
                    return 324;
                case 43:
                    return 325;
                case 44:
                    return 326;
                case 45:
                    return 327;
                case 46:
                    return 328;
                case 47:
                    return 336;
                case 48:
                    return 340;
                case 49:
                    return 360;
                case 50:
                    return 368;
                case 51:
                    return 372;
                case 52:
                    return 392;
                case 53:
                    return 393;
                case 54:
                    return 394;
                case 55:
                    return 395;
                case 56:
                    return 396;
                case 57:
                    return 397;
                case 58:
                    return 398;
                case 59:
                    return 399;
                case 60:
                    return 400;
                case 61:
                    return 401;
                case 62:
                    return 402;
                case 63:
                    return 403;
                case 64:
                    return 404;
                case 65:
                    return 405;
                case 66:
                    return 406;
                case 67:
                    return 407;
                case 68:
                    return 408;
                case 69:
                    return 409;
                case 70:
                    return 410;
                case 71:
                    return 411;
                case 72:
                    return 412;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used by both directions of tRecBuffer. Each must match the cap in the
        /// corresponding property setter, or built records would drift out of alignment.
        /// Out-of-range indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 6;
                case 2:
                    return 60;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 8;
                case 6:
                    return 12;
                case 7:
                    return 8;
                case 8:
                    return 60;
                case 9:
                    return 60;
                case 10:
                    return 60;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 7;
                case 14:
                    return 2;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 1;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 1;
                case 33:
                    return 1;
                case 34:
                    return 1;
                case 35:
                    return 2;
                case 36:
                    return 1;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 1;
                case 43:
                    return 1;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 8;
                case 47:
                    return 4;
                case 48:
                    return 20;
                case 49:
                    return 8;
                case 50:
                    return 4;
                case 51:
                    return 20;
                case 52:
                    return 1;
                case 53:
                    return 1;
                case 54:
                    return 1;
                case 55:
                    return 1;
                case 56:
                    return 1;
                case 57:
                    return 1;
                case 58:
                    return 1;
                case 59:
                    return 1;
                case 60:
                    return 1;
                case 61:
                    return 1;
                case 62:
                    return 1;
                case 63:
                    return 1;
                case 64:
                    return 1;
                case 65:
                    return 1;
                case 66:
                    return 1;
                case 67:
                    return 1;
                case 68:
                    return 1;
                case 69:
                    return 1;
                case 70:
                    return 1;
                case 71:
                    return 1;
                case 72:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so the result is the stored form: padded or trimmed
        /// according to the AutoTrimFields setting at the time it was set. Unknown indexes give an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return Prefix;
                case 1:
                    return NUM;
                case 2:
                    return CompanyName;
                case 3:
                    return DemoYN;
                case 4:
                    return StartDate;
                case 5:
                    return StopDate;
                case 6:
                    return SerialNum;
                case 7:
                    return CreateDate;
                case 8:
                    return Comment1;
                case 9:
                    return Comment2;
                case 10:
                    return Comment3;
                case 11:
                    return LanYN;
                case 12:
                    return CfsYNS;
                case 13:
                    return QuestID;
                case 14:
                    return QuestLocation;
                case 15:
                    return E911YN;
                case 16:
                    return ImagingYN;
                case 17:
                    return SigcomYN;
                case 18:
                    return EastonYN;
                case 19:
                    return ReportWriterYN;
                case 20:
                    return SCAYN;
                case 21:
                    return PacketClusterYN;
                case 22:
                    return DatamaxxYN;
                case 23:
                    return MPSlapYN;
                case 24:
                    return RMSlapYN;
                case 25:
                    return FMSlapYN;
                case 26:
                    return INVlapYN;
                case 27:
                    return StandAloneAMSYN;
                case 28:
                    return DispatchFireYNO;
                case 29:
                    return FireLiteYN;
                case 30:
                    return DispatchYN;
                case 31:
                    return RecordsYN;
                case 32:
                    return BtrieveYN;
                case 33:
                    return CFSwithVehicleOptionYN;
                case 34:
                    return SeperateFromPDYN;
                case 35:
                    return State;
                case 36:
                    return SpokeDWNYN;
                case 37:
                    return Digitize;
                case 38:
                    return FingerprintInterface;
                case 39:
                    return TelepartnerYN;
                case 40:
                    return ZalveroMobileYN;
                case 41:
                    return ZalveroMAPYN;
                case 42:
                    return CollegeInstalledYN;
                case 43:
                    return StateIntActivated;
                case 44:
                    return Barcoding;
                case 45:
                    return AdvancedPublicSafetyInt;
                case 46:
                    return CreatedDate;
                case 47:
                    return CreatedTime;
                case 48:
                    return CreatedID;
                case 49:
                    return ModifiedByDate;
                case 50:
                    return ModifiedByTime;
                case 51:
                    return ModifiedByID;
                case 52:
                    return CrossAgencyYN;
                case 53:
                    return RMSIntYN;
                case 54:
                    return MPSIntYN;
                case 55:
                    return FMSIntYN;
                case 56:
                    return INVIntYN;
                case 57:
                    return EMSIntYN;
                case 58:
                    return UseTxtToSpkYN;
                case 59:
                    return UseSpkToTxtYN;
                case 60:
                    return PelvirelInterfaceYN;
                case 61:
                    return CIVIntYN;
                case 62:
                    return AllowSOLRARA;
                case 63:
                    return AllowTRACS;
                case 64:
                    return ActivateTRACSAccidentYN;
                case 65:
                    return ActivateTRACSCitationYN;
                case 66:
                    return E911CSvr;
                case 67:
                    return ProQACommYN;
                case 68:
                    return OrtivusSweetBillingYN;
                case 69:
                    return ExportAttendance;
                case 70:
                    return ExportTransportAttendance;
                case 71:
                    return KingfisherYN;
                case 72:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so every value is capped, trimmed or padded exactly
        /// as a direct property assignment would be. An index outside 0 to 72 matches no case and
        /// changes nothing. A null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Prefix = fieldValue;
                    break;
                case 1:
                    NUM = fieldValue;
                    break;
                case 2:
                    CompanyName = fieldValue;
                    break;
                case 3:
                    DemoYN = fieldValue;
                    break;
                case 4:
                    StartDate = fieldValue;
                    break;
                case 5:
                    StopDate = fieldValue;
                    break;
                case 6:
                    SerialNum = fieldValue;
                    break;
                case 7:
                    CreateDate = fieldValue;
                    break;
                case 8:
                    Comment1 = fieldValue;
                    break;
                case 9:
                    Comment2 = fieldValue;
                    break;
                case 10:
                    Comment3 = fieldValue;
                    break;
                case 11:
                    LanYN = fieldValue;
                    break;
                case 12:
                    CfsYNS = fieldValue;
                    break;
                case 13:
                    QuestID = fieldValue;
                    break;
                case 14:
                    QuestLocation = fieldValue;
                    break;
                case 15:
                    E911YN = fieldValue;
                    break;
                case 16:
                    ImagingYN = fieldValue;
                    break;
                case 17:
                    SigcomYN = fieldValue;
                    break;
                case 18:
                    EastonYN = fieldValue;
                    break;
                case 19:
                    ReportWriterYN = fieldValue;
                    break;
                case 20:
                    SCAYN = fieldValue;
                    break;
                case 21:
                    PacketClusterYN = fieldValue;
                    break;
                case 22:
                    DatamaxxYN = fieldValue;
                    break;
                case 23:
                    MPSlapYN = fieldValue;
                    break;
                case 24:
                    RMSlapYN = fieldValue;
                    break;
                case 25:
                    FMSlapYN = fieldValue;
                    break;
                case 26:
                    INVlapYN = fieldValue;
                    break;
                case 27:
                    StandAloneAMSYN = fieldValue;
                    break;
                case 28:
                    DispatchFireYNO = fieldValue;
                    break;
                case 29:
                    FireLiteYN = fieldValue;
                    break;
                case 30:
                    DispatchYN = fieldValue;
                    break;
                case 31:
                    RecordsYN = fieldValue;
                    break;
                case 32:
                    BtrieveYN = fieldValue;
                    break;
                case 33:
                    CFSwithVehicleOptionYN = fieldValue;
                    break;
                case 34:
                    SeperateFromPDYN = fieldValue;
                    break;
                case 35:
                    State = fieldValue;
                    break;
                case 36:
                    SpokeDWNYN = fieldValue;
                    break;
                case 37:
                    Digitize = fieldValue;
                    break;
                case 38:
                    FingerprintInterface = fieldValue;
                    break;
                case 39:
                    TelepartnerYN = fieldValue;
                    break;
                case 40:
                    ZalveroMobileYN = fieldValue;
                    break;
                case 41:
                    ZalveroMAPYN = fieldValue;
                    break;
                case 42:
                    CollegeInstalledYN = fieldValue;
                    break;
                case 43:
                    StateIntActivated = fieldValue;
                    break;
                case 44:
                    Barcoding = fieldValue;
                    break;
                case 45:
                    AdvancedPublicSafetyInt = fieldValue;
                    break;
                case 46:
                    CreatedDate = fieldValue;
                    break;
                case 47:
                    CreatedTime = fieldValue;
                    break;
                case 48:
                    CreatedID = fieldValue;
                    break;
                case 49:
                    ModifiedByDate = fieldValue;
                    break;
                case 50:
                    ModifiedByTime = fieldValue;
                    break;
                case 51:
                    ModifiedByID = fieldValue;
                    break;
                case 52:
                    CrossAgencyYN = fieldValue;
                    break;
                case 53:
                    RMSIntYN = fieldValue;
                    break;
                case 54:
                    MPSIntYN = fieldValue;
                    break;
                case 55:
                    FMSIntYN = fieldValue;
                    break;
                case 56:
                    INVIntYN = fieldValue;
                    break;
                case 57:
                    EMSIntYN = fieldValue;
                    break;
                case 58:
                    UseTxtToSpkYN = fieldValue;
                    break;
                case 59:
                    UseSpkToTxtYN = fieldValue;
                    break;
                case 60:
                    PelvirelInterfaceYN = fieldValue;
                    break;
                case 61:
                    CIVIntYN = fieldValue;
                    break;
                case 62:
                    AllowSOLRARA = fieldValue;
                    break;
                case 63:
                    AllowTRACS = fieldValue;
                    break;
                case 64:
                    ActivateTRACSAccidentYN = fieldValue;
                    break;
                case 65:
                    ActivateTRACSCitationYN = fieldValue;
                    break;
                case 66:
                    E911CSvr = fieldValue;
                    break;
                case 67:
                    ProQACommYN = fieldValue;
                    break;
                case 68:
                    OrtivusSweetBillingYN = fieldValue;
                    break;
                case 69:
                    ExportAttendance = fieldValue;
                    break;
                case 70:
                    ExportTransportAttendance = fieldValue;
                    break;
                case 71:
                    KingfisherYN = fieldValue;
                    break;
                case 72:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off, each
        /// field becomes spaces of its full width; for example, CompanyName becomes 60 spaces. With
        /// it on, each field becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short fld = 0; fld <= tFieldCount - 1; ++fld)
            {
                tSetFieldValue(fld, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping through the 416-character string, so the copied
        /// values end up normalized under this instance's AutoTrimFields, not the source's. If the
        /// source cannot be read, this instance is cleared by assigning an empty record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source takes the else branch, which parses an empty string and so empties
                // every field.
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, without namespaces. A source whose
                    // class has a different name, including a subclass of this one, is treated as
                    // a mismatch and clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Looks up tRecBuffer on this type and invokes it on the source. If the
                        // source is a different class that happens to share the name, reflection
                        // throws and the catch below clears the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure during the copy leaves this instance as an emptied record rather
                // than a partly copied one.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only with values already known to be no longer than fieldLength. The result is
        /// therefore never longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes white space from both ends. A value of "  X" set into a one-character
            // field becomes "X", while with the flag off it would be stored unchanged because it
            // is already three characters.
            if (_autoTrimFields)
                return fieldValue.Trim();
            
            // Pads short values with spaces up to the width. For example, "AB" in a six-wide field
            // becomes "AB" plus four spaces, which keeps the stored value the same length it will
            // occupy in the record.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of each build. Otherwise the new fields would be
        /// appended after the previous record's text.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to _recordToBuild. A positive fieldLength pads the text first; zero or
        /// a negative value, such as the -1 used by tRecBuffer, appends it as given. In both cases
        /// the text is never truncated.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // PadRight only lengthens. A field longer than fieldLength is appended whole and
            // shifts every later field.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Must run before the first GetField of each parse, because GetField reads and advances
        /// the shared cursor.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the record being split, or the whole
        /// remainder when fieldLength is zero or negative. Once the cursor is used up it returns
        /// empty strings. For example, with a 10-character record, Prefix takes characters 0 and 1
        /// and NUM takes 2 to 7, leaving the cursor at 9; CompanyName then asks for 60 characters,
        /// the Substring throws, and it and every later field get empty strings.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var strWhatToReturn = string.Empty;

            try
            {
                // A cursor of -1 means an earlier call reached the end or failed, so the remaining
                // fields are returned empty without touching the string.
                if (_nextStartField > 0)
                {
                    // Fixed-width path. A slice that would run past the end is not shortened;
                    // Substring throws and the catch returns empty, so a partial last field is
                    // dropped rather than kept.
                    if (fieldLength > 0)
                    {
                        // Moves from the one-based cursor to a zero-based index. A null record
                        // throws here and is handled by the catch the same way as a short one.
                        strWhatToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Advances past the slice just read, so the next call starts at the
                        // following field.
                        _nextStartField += fieldLength;
                        // Marks the record as finished once the cursor passes the last character.
                        // With a 416-character record, reading Filler moves the cursor to 417,
                        // which is greater than 416, so it becomes -1. Characters beyond 416 in a
                        // longer input are never read.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Remainder path: takes everything from the cursor to the end, then closes
                        // the cursor so later calls return empty.
                        strWhatToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Closes the cursor so that every field after the failing one also comes back
                // empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return strWhatToReturn;
        }

        /// <summary>
        /// Returns the built record padded with spaces up to smallestLength. A result that is
        /// already at least that long is returned unchanged, not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var strWhatToReturn = string.Empty;

            // Only a short record needs padding. For example, a 410-character build becomes 416
            // characters with six trailing spaces.
            if (_recordToBuild.Length < smallestLength)
            {
                // A zero or negative minimum means there is no fixed length, so the built text is
                // returned as is.
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // returns it whole.
                    strWhatToReturn = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                    strWhatToReturn = _recordToBuild;
            }
            else
                strWhatToReturn = _recordToBuild;

            // Returns a string of the built length or the minimum length, whichever is greater.
            return strWhatToReturn;
        }
    }
}
