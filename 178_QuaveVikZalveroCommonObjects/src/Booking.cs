/*
 * Holds one booking record as 25 fixed-width text fields and converts it to and from a single
 * 470-character string. Each property setter cuts its value to the field's width and then,
 * depending on AutoTrimFields, either trims it or right-pads it. The tRecBuffer getter walks the
 * fields in index order, pads each to tFieldLength and appends it through PrepAddToRecord,
 * AddToRecord and GetRecord. The setter walks the same order, cutting the input into pieces with
 * PrepGetField and GetField and passing each piece to tSetFieldValue. The index-based t-methods
 * map a field number from 0 to 24 onto its name, offset, width and property, so those tables and
 * the properties must stay in the same order. tClone and tClearRec reuse this same path through
 * the properties and the buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Booking : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set only by Dispose(bool); nothing else in the class reads it, so the record stays
        /// usable after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters store values trimmed; when false, the default, they store values
        /// right-padded to the field width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Input string that the tRecBuffer setter is parsing; GetField reads it piece by piece.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit for the next GetField call; -1 means the
        /// record is used up, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the output while the tRecBuffer getter appends fields; PrepAddToRecord empties
        /// it at the start of each build.
        /// </summary>
        private string _recordToBuild;


        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Sends the record through the getter and back through the setter so every stored
                // field is stored again under the new setting. It must come after the flag is
                // assigned, because the setters read the flag. Turning trimming on changes
                // ArrestNum from 'AB' plus 18 spaces to 'AB'; turning it off pads it back to 20
                // characters.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the private count of 25, which nothing in the class changes; the loops run from
        /// 0 to tFieldCount - 1 and so cover exactly the cases in the field tables.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Width of the whole record: the last field starts at 408 and is 62 wide, giving 470.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Empties the shared build buffer; without this, a second read would append to the
                // result of the first.
                PrepAddToRecord();

                // Fields are appended in index order, so each one's position comes from the
                // running sum of the widths before it, not from tFieldStartPosition.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // Each value is padded to its own width, so a trimmed 'Y' in a 1-wide
                        // field or 'AB' in the 20-wide ArrestNum still fills its whole slot; the
                        // -1 tells AddToRecord not to pad a second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The setters cap every value at its width and the loop pads each to it, so the
                // build comes to 470 characters and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 before reading; if the input is null or too
                // short, GetField returns empty strings for every field it cannot read.
                PrepGetField(value);

                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // Each piece goes through its property setter, so it is trimmed or padded
                        // again according to AutoTrimFields.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Equals the sum of the 25 widths in tFieldLength; GetRecord pads any shorter build up to
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 470;

        /// <summary>
        /// Must match the number of indexes the field tables below handle, since every loop is
        /// bounded by it.
        /// </summary>
        private int _fieldCount = 25;

        /// <summary>
        /// Every backing field starts as an empty string, and the getter pads each to its width, so
        /// a new object turns into 470 spaces.
        /// </summary>
        private string _arrestNum = string.Empty;

        private string _suicideCheckYN = string.Empty;

        private string _wantedCheck = string.Empty;

        private string _personWantedByAgency = string.Empty;

        private string _personWantedFor = string.Empty;

        private string _nCICvehCheckYN = string.Empty;

        private string _vehWantedByAgency = string.Empty;

        private string _vehWantedFor = string.Empty;

        private string _visibleInjuryOrIllnessYN = string.Empty;

        private string _descOfInjury = string.Empty;

        private string _takenToCode = string.Empty;

        private string _takenToDesc = string.Empty;

        private string _takenByCode = string.Empty;

        private string _takenByDesc = string.Empty;

        private string _attendedByPhysician = string.Empty;

        private string _attendedByDate = string.Empty;

        private string _attendedByTime = string.Empty;

        private string _positiveIDMadeYN = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        /// <summary>
        /// Every property below follows this pattern and differs only in its width, which must
        /// match tFieldLength for its index.
        /// </summary>
        public string ArrestNum
        {
            get
            {
                return _arrestNum;
            }
            set
            {
                // A value longer than 20 is cut to its first 20 characters and stored without
                // trimming, even when AutoTrimFields is on. The value must not be null, because
                // its Length is read first.
                if ((value.Length > 20))
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    // A value that fits, including one of exactly 20 characters, is trimmed or
                    // padded to 20 by GetAutoTrimmedField.
                    _arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 1: a longer value keeps only its first character, so 'Yes' is stored as 'Y'.
        /// </summary>
        public string SuicideCheckYN
        {
            get
            {
                return _suicideCheckYN;
            }
            set
            {
                if ((value.Length > 1))
                {
                    _suicideCheckYN = value.Substring(0, 1);
                }
                else
                {
                    _suicideCheckYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string WantedCheck
        {
            get
            {
                return _wantedCheck;
            }
            set
            {
                if ((value.Length > 1))
                {
                    _wantedCheck = value.Substring(0, 1);
                }
                else
                {
                    _wantedCheck = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PersonWantedByAgency
        {
            get
            {
                return _personWantedByAgency;
            }
            set
            {
                // Width 35, starting at offset 22 right after the two 1-character flags.
                if ((value.Length > 35))
                {
                    _personWantedByAgency = value.Substring(0, 35);
                }
                else
                {
                    _personWantedByAgency = GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string PersonWantedFor
        {
            get
            {
                return _personWantedFor;
            }
            set
            {
                // Width 60; the same width is used for VehWantedFor at index 7.
                if ((value.Length > 60))
                {
                    _personWantedFor = value.Substring(0, 60);
                }
                else
                {
                    _personWantedFor = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string NCICvehCheckYN
        {
            get
            {
                return _nCICvehCheckYN;
            }
            set
            {
                if ((value.Length > 1))
                {
                    _nCICvehCheckYN = value.Substring(0, 1);
                }
                else
                {
                    _nCICvehCheckYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string VehWantedByAgency
        {
            get
            {
                return _vehWantedByAgency;
            }
            set
            {
                if ((value.Length > 35))
                {
                    _vehWantedByAgency = value.Substring(0, 35);
                }
                else
                {
                    _vehWantedByAgency = GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string VehWantedFor
        {
            get
            {
                return _vehWantedFor;
            }
            set
            {
                if ((value.Length > 60))
                {
                    _vehWantedFor = value.Substring(0, 60);
                }
                else
                {
                    _vehWantedFor = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string VisibleInjuryOrIllnessYN
        {
            get
            {
                return _visibleInjuryOrIllnessYN;
            }
            set
            {
                if ((value.Length > 1))
                {
                    _visibleInjuryOrIllnessYN = value.Substring(0, 1);
                }
                else
                {
                    _visibleInjuryOrIllnessYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DescOfInjury
        {
            get
            {
                return _descOfInjury;
            }
            set
            {
                // Width 50, the field at index 9, starting at offset 214.
                if ((value.Length > 50))
                {
                    _descOfInjury = value.Substring(0, 50);
                }
                else
                {
                    _descOfInjury = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string TakenToCode
        {
            get
            {
                return _takenToCode;
            }
            set
            {
                if ((value.Length > 5))
                {
                    _takenToCode = value.Substring(0, 5);
                }
                else
                {
                    _takenToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string TakenToDesc
        {
            get
            {
                return _takenToDesc;
            }
            set
            {
                if ((value.Length > 30))
                {
                    _takenToDesc = value.Substring(0, 30);
                }
                else
                {
                    _takenToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string TakenByCode
        {
            get
            {
                return _takenByCode;
            }
            set
            {
                if ((value.Length > 5))
                {
                    _takenByCode = value.Substring(0, 5);
                }
                else
                {
                    _takenByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string TakenByDesc
        {
            get
            {
                return _takenByDesc;
            }
            set
            {
                // Width 23, an odd size that must match tFieldLength(13) or parsing would shift
                // every later field.
                if ((value.Length > 23))
                {
                    _takenByDesc = value.Substring(0, 23);
                }
                else
                {
                    _takenByDesc = GetAutoTrimmedField(value, 23);
                }
            }
        }

        public string AttendedByPhysician
        {
            get
            {
                return _attendedByPhysician;
            }
            set
            {
                if ((value.Length > 30))
                {
                    _attendedByPhysician = value.Substring(0, 30);
                }
                else
                {
                    _attendedByPhysician = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string AttendedByDate
        {
            get
            {
                return _attendedByDate;
            }
            set
            {
                // Width 8 for the date fields and 4 for the time fields that follow; these widths
                // are only cut and padded, and their contents are never checked.
                if ((value.Length > 8))
                {
                    _attendedByDate = value.Substring(0, 8);
                }
                else
                {
                    _attendedByDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string AttendedByTime
        {
            get
            {
                return _attendedByTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    _attendedByTime = value.Substring(0, 4);
                }
                else
                {
                    _attendedByTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string PositiveIDMadeYN
        {
            get
            {
                return _positiveIDMadeYN;
            }
            set
            {
                if ((value.Length > 1))
                {
                    _positiveIDMadeYN = value.Substring(0, 1);
                }
                else
                {
                    _positiveIDMadeYN = GetAutoTrimmedField(value, 1);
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
                if ((value.Length > 8))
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
                if ((value.Length > 4))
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
                if ((value.Length > 7))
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
                if ((value.Length > 8))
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
                if ((value.Length > 4))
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
                if ((value.Length > 7))
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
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
                // Last field: 62 wide, covering offsets 408 to 469, so it closes the 470-character
                // record.
                if ((value.Length > 62))
                {
                    _filler = value.Substring(0, 62);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 62);
                }
            }
        }

        /// <summary>
        /// All fields start as empty strings, and AutoTrimFields starts as false.
        /// </summary>
        public Booking()
        {
        }

        /// <summary>
        /// Only marks the object as disposed; the field values can still be read and written
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only the first call changes the flag; later calls do nothing.
            if (!(_disposed))
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index from 0 to 24 to its property name; an index outside that range gives an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ArrestNum";
                case 1:
                    return "SuicideCheckYN";
                case 2:
                    return "WantedCheck";
                case 3:
                    return "PersonWantedByAgency";
                case 4:
                    return "PersonWantedFor";
                case 5:
                    return "NCICvehCheckYN";
                case 6:
                    return "VehWantedByAgency";
                case 7:
                    return "VehWantedFor";
                case 8:
                    return "VisibleInjuryOrIllnessYN";
                case 9:
                    return "DescOfInjury";
                case 10:
                    return "TakenToCode";
                case 11:
                    return "TakenToDesc";
                case 12:
                    return "TakenByCode";
                case 13:
                    return "TakenByDesc";
                case 14:
                    return "AttendedByPhysician";
                case 15:
                    return "AttendedByDate";
                case 16:
                    return "AttendedByTime";
                case 17:
                    return "PositiveIDMadeYN";
                case 18:
                    return "CreatedDate";
                case 19:
                    return "CreatedTime";
                case 20:
                    return "CreatedID";
                case 21:
                    return "ModifiedDate";
                case 22:
                    return "ModifiedTime";
                case 23:
                    return "ModifiedID";
                case 24:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The string switch compares exactly and is case-sensitive, so
        /// 'arrestnum' returns -1, the same as any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ArrestNum":
                    return 0;
                case "SuicideCheckYN":
                    return 1;
                case "WantedCheck":
                    return 2;
                case "PersonWantedByAgency":
                    return 3;
                case "PersonWantedFor":
                    return 4;
                case "NCICvehCheckYN":
                    return 5;
                case "VehWantedByAgency":
                    return 6;
                case "VehWantedFor":
                    return 7;
                case "VisibleInjuryOrIllnessYN":
                    return 8;
                case "DescOfInjury":
                    return 9;
                case "TakenToCode":
                    return 10;
                case "TakenToDesc":
                    return 11;
                case "TakenByCode":
                    return 12;
                case "TakenByDesc":
                    return 13;
                case "AttendedByPhysician":
                    return 14;
                case "AttendedByDate":
                    return 15;
                case "AttendedByTime":
                    return 16;
                case "PositiveIDMadeYN":
                    return 17;
                case "CreatedDate":
                    return 18;
                case "CreatedTime":
                    return 19;
                case "CreatedID":
                    return 20;
                case "ModifiedDate":
                    return 21;
                case "ModifiedTime":
                    return 22;
                case "ModifiedID":
                    return 23;
                case "Filler":
                    return 24;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the 0-based offset of a field within the 470-character record. Each offset is
        /// the previous offset plus the previous width; for example, field 4 starts at 57, which is
        /// 22 + 35. An unknown index returns 0, the same as field 0. GetField's cursor for the same
        /// field is this offset plus one.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 57;
                case 5:
                    return 117;
                case 6:
                    return 118;
                case 7:
                    return 153;
                case 8:
                    return 213;
                case 9:
                    return 214;
                case 10:
                    return 264;
                case 11:
                    return 269;
                case 12:
                    return 299;
                case 13:
                    return 304;
                case 14:
                    return 327;
                case 15:
                    return 357;
                case 16:
                    return 365;
                case 17:
                    return 369;
                case 18:
                    return 370;
                case 19:
                    return 378;
                case 20:
                    return 382;
                case 21:
                    return 389;
                case 22:
                    return 397;
                case 23:
                    return 401;
                case 24:
                    return 408;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths of the fields, which drive both building and parsing; each property setter
        /// repeats its own width. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 35;
                case 4:
                    return 60;
                case 5:
                    return 1;
                case 6:
                    return 35;
                case 7:
                    return 60;
                case 8:
                    return 1;
                case 9:
                    return 50;
                case 10:
                    return 5;
                case 11:
                    return 30;
                case 12:
                    return 5;
                case 13:
                    return 23;
                case 14:
                    return 30;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 1;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 7;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 7;
                case 24:
                    return 62;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as it was stored, padded or trimmed according to AutoTrimFields when
        /// it was set; an unknown index returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ArrestNum;
                case 1:
                    return SuicideCheckYN;
                case 2:
                    return WantedCheck;
                case 3:
                    return PersonWantedByAgency;
                case 4:
                    return PersonWantedFor;
                case 5:
                    return NCICvehCheckYN;
                case 6:
                    return VehWantedByAgency;
                case 7:
                    return VehWantedFor;
                case 8:
                    return VisibleInjuryOrIllnessYN;
                case 9:
                    return DescOfInjury;
                case 10:
                    return TakenToCode;
                case 11:
                    return TakenToDesc;
                case 12:
                    return TakenByCode;
                case 13:
                    return TakenByDesc;
                case 14:
                    return AttendedByPhysician;
                case 15:
                    return AttendedByDate;
                case 16:
                    return AttendedByTime;
                case 17:
                    return PositiveIDMadeYN;
                case 18:
                    return CreatedDate;
                case 19:
                    return CreatedTime;
                case 20:
                    return CreatedID;
                case 21:
                    return ModifiedDate;
                case 22:
                    return ModifiedTime;
                case 23:
                    return ModifiedID;
                case 24:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Passes the value to the property for the index, so cutting to width and trimming both
        /// apply; an unknown index is ignored without any error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ArrestNum = fieldValue;
                    break;
                case 1:
                    SuicideCheckYN = fieldValue;
                    break;
                case 2:
                    WantedCheck = fieldValue;
                    break;
                case 3:
                    PersonWantedByAgency = fieldValue;
                    break;
                case 4:
                    PersonWantedFor = fieldValue;
                    break;
                case 5:
                    NCICvehCheckYN = fieldValue;
                    break;
                case 6:
                    VehWantedByAgency = fieldValue;
                    break;
                case 7:
                    VehWantedFor = fieldValue;
                    break;
                case 8:
                    VisibleInjuryOrIllnessYN = fieldValue;
                    break;
                case 9:
                    DescOfInjury = fieldValue;
                    break;
                case 10:
                    TakenToCode = fieldValue;
                    break;
                case 11:
                    TakenToDesc = fieldValue;
                    break;
                case 12:
                    TakenByCode = fieldValue;
                    break;
                case 13:
                    TakenByDesc = fieldValue;
                    break;
                case 14:
                    AttendedByPhysician = fieldValue;
                    break;
                case 15:
                    AttendedByDate = fieldValue;
                    break;
                case 16:
                    AttendedByTime = fieldValue;
                    break;
                case 17:
                    PositiveIDMadeYN = fieldValue;
                    break;
                case 18:
                    CreatedDate = fieldValue;
                    break;
                case 19:
                    CreatedTime = fieldValue;
                    break;
                case 20:
                    CreatedID = fieldValue;
                    break;
                case 21:
                    ModifiedDate = fieldValue;
                    break;
                case 22:
                    ModifiedTime = fieldValue;
                    break;
                case 23:
                    ModifiedID = fieldValue;
                    break;
                case 24:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter, so the fields become all spaces when
        /// AutoTrimFields is false and empty strings when it is true.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; (i <= (tFieldCount - 1)); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing that
        /// string here. A null source, a type with a different name, or any exception clears every
        /// field instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Compares only the simple type name, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source; if the source's actual type does not declare it, GetValue throws
                        // and the catch below clears the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first GetField fail, so every field
                        // becomes empty rather than keeping its earlier value.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Used only when the value fits its width. With trimming on, '  AB ' becomes 'AB'; with it
        /// off, 'AB' for width 5 becomes 'AB   '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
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
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width before appending it; zero or less appends
        /// it unchanged, which is how the tRecBuffer getter calls this after doing its own padding.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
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
            // The cursor is 1-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a length of zero
        /// or less returns everything that is left and ends the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // With a 470-character record, ArrestNum reads Substring(0, 20) and the
                        // cursor moves to 21; the Filler read starts at cursor 409 and moves it to
                        // 471.
                        returnValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end (471 > 470 above), later calls skip the
                        // read and return empty strings.
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, so no fixed width limits
                        // this last piece.
                        returnValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record that is too short for the current field, or a null record, ends up
                // here. That field comes back empty rather than partly filled, and every later
                // field is empty too. A 25-character record fills fields 0 to 2, reaching offset
                // 22, then fails on the 35-wide field 3.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength; a build that is already that long or longer is
        /// returned unchanged, so this never cuts the record short.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
