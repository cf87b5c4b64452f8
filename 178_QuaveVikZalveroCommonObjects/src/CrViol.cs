/*
 * Holds one 485-character fixed-width record as 24 string fields and converts between those fields
 * and the flat text. Each property setter caps its value at the field's width, then trims it or
 * right-pads it to that width, depending on AutoTrimFields. Reading tRecBuffer pads every field in
 * index order and joins them through PrepAddToRecord, AddToRecord and GetRecord. Writing
 * tRecBuffer walks a cursor through the text with PrepGetField and GetField and feeds each slice
 * back through tSetFieldValue. The index tables tFieldName, tFieldStartPosition and tFieldLength
 * must agree with the setters' widths, since the text is cut purely by length in index order.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Using Directives.

    using System;

    #endregion

    /// <summary>
    /// A record object whose real state is the 24 field strings plus the AutoTrimFields flag. The
    /// builder and cursor fields are scratch state that each tRecBuffer read or write resets before
    /// use, so they carry nothing from one call to the next.
    /// </summary>
    [Serializable]
    public class CrViol : IZalveroCommonObject, IDisposable
    {
        #region Private Declarations.

        /// <summary>
        /// Set by the first Dispose call; later calls see it and return at once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters trim values that fit their width; when false they pad them to full
        /// width. It defaults to false, so a new object pads.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Text being split by the tRecBuffer setter; GetField slices it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based read position in _recordToSplit. A value of -1 means the text is used up, and
        /// every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Grows field by field during a tRecBuffer read; GetRecord returns it.
        /// </summary>
        private string _recordToBuild;

        // Constant Fields.
        private short _fixedRecordLength = 485;

        /// <summary>
        /// Number of fields, indexes 0 through 23; the loops in tClearRec and tRecBuffer run up to
        /// it, so it must match the switch tables. The 485 record length above is the sum of the 24
        /// widths: the last field starts at 369 and is 116 long.
        /// </summary>
        private int _fieldCount = 24;

        // Active Fields.
        private string _caseNum = string.Empty;

        private string _crViolGUID = string.Empty;

        private string _violatorGUID = string.Empty;

        private string _orderIndex = string.Empty;

        private string _violatorType = string.Empty;

        private string _citationNum = string.Empty;

        private string _citationOffenseGUID = string.Empty;

        private string _courtComplaintCode = string.Empty;

        private string _chapter = string.Empty;

        private string _section = string.Empty;

        private string _chapSecSeq = string.Empty;

        private string _desc = string.Empty;

        private string _trafficCourtCode = string.Empty;

        private string _aCDcode = string.Empty;

        private string _stateViolationCode = string.Empty;

        private string _violationRecipientCode = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _smartCode = string.Empty;

        /// <summary>
        /// The widest field, 116 characters, covering the record from offset 369 to its end at 485.
        /// </summary>
        private string _filler = string.Empty;

        #endregion

        #region Constructors.

        /// <summary>
        /// Leaves every field as an empty string and AutoTrimFields false, so getters return empty
        /// strings, not padding, until a value is set.
        /// </summary>
        public CrViol()
        {
        }

        #endregion

        #region Public Properties.

        /// <summary>
        /// Field 0, at zero-based offset 0, 20 characters wide.
        /// </summary>
        public string CaseNum
        {
            get
            {
                return _caseNum;
            }

            set
            {
                // A value longer than the width is cut to exactly 20 characters and skips
                // GetAutoTrimmedField. It is therefore never trimmed, even with AutoTrimFields on:
                // a 22-character value with a leading space keeps that space and its next 19
                // characters. A null value throws at value.Length.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    // A value that fits is trimmed, or padded to 20, by GetAutoTrimmedField; with
                    // AutoTrimFields off, "AB" is stored as "AB" plus 18 spaces.
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, at offset 20, 32 characters wide; the setter follows the same
        /// cap-then-trim-or-pad rule as CaseNum.
        /// </summary>
        public string CrViolGUID
        {
            get
            {
                return _crViolGUID;
            }

            set
            {
                if (value.Length > 32)
                {
                    _crViolGUID = value.Substring(0, 32);
                }
                else
                {
                    _crViolGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Field 2, at offset 52, 32 characters wide.
        /// </summary>
        public string ViolatorGUID
        {
            get
            {
                return _violatorGUID;
            }

            set
            {
                if (value.Length > 32)
                {
                    _violatorGUID = value.Substring(0, 32);
                }
                else
                {
                    _violatorGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Field 3, at offset 84, 3 characters wide.
        /// </summary>
        public string OrderIndex
        {
            get
            {
                return _orderIndex;
            }

            set
            {
                if (value.Length > 3)
                {
                    _orderIndex = value.Substring(0, 3);
                }
                else
                {
                    _orderIndex = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 4, at offset 87, 8 characters wide.
        /// </summary>
        public string ViolatorType
        {
            get
            {
                return _violatorType;
            }

            set
            {
                if (value.Length > 8)
                {
                    _violatorType = value.Substring(0, 8);
                }
                else
                {
                    _violatorType = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 5, at offset 95, 20 characters wide.
        /// </summary>
        public string CitationNum
        {
            get
            {
                return _citationNum;
            }

            set
            {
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

        /// <summary>
        /// Field 6, at offset 115, 32 characters wide.
        /// </summary>
        public string CitationOffenseGUID
        {
            get
            {
                return _citationOffenseGUID;
            }

            set
            {
                if (value.Length > 32)
                {
                    _citationOffenseGUID = value.Substring(0, 32);
                }
                else
                {
                    _citationOffenseGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Field 7, at offset 147, 25 characters wide.
        /// </summary>
        public string CourtComplaintCode
        {
            get
            {
                return _courtComplaintCode;
            }

            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 8, at offset 172, 10 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 9, at offset 182, 20 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 10, at offset 202, 3 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 11, at offset 205, 75 characters wide, the longest after Filler.
        /// </summary>
        public string Desc
        {
            get
            {
                return _desc;
            }

            set
            {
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

        /// <summary>
        /// Field 12, at offset 280, 4 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 13, at offset 284, 3 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 14, at offset 287, 6 characters wide.
        /// </summary>
        public string StateViolationCode
        {
            get
            {
                return _stateViolationCode;
            }

            set
            {
                if (value.Length > 6)
                {
                    _stateViolationCode = value.Substring(0, 6);
                }
                else
                {
                    _stateViolationCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 15, at offset 293, 6 characters wide.
        /// </summary>
        public string ViolationRecipientCode
        {
            get
            {
                return _violationRecipientCode;
            }

            set
            {
                if (value.Length > 6)
                {
                    _violationRecipientCode = value.Substring(0, 6);
                }
                else
                {
                    _violationRecipientCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 16, at offset 299, 8 characters wide.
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
        /// Field 17, at offset 307, 4 characters wide.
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
        /// Field 18, at offset 311, 7 characters wide.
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
        /// Field 19, at offset 318, 8 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 20, at offset 326, 4 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 21, at offset 330, 7 characters wide.
        /// </summary>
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

        /// <summary>
        /// Field 22, at offset 337, 32 characters wide.
        /// </summary>
        public string SmartCode
        {
            get
            {
                return _smartCode;
            }

            set
            {
                if (value.Length > 32)
                {
                    _smartCode = value.Substring(0, 32);
                }
                else
                {
                    _smartCode = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Field 23, at offset 369, 116 characters wide; it ends exactly at the 485-character
        /// record length.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                if (value.Length > 116)
                {
                    _filler = value.Substring(0, 116);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 116);
                }
            }
        }

        #endregion

        #region IDisposable Members.

        /// <summary>
        /// Marks the object disposed through Dispose(bool) and suppresses finalization. The private
        /// overload only sets _disposed, so field values stay readable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body once: the first call sets _disposed, and later calls return early.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
        }

        #endregion

        #region IZalveroCommonObject Members.

        /// <summary>
        /// Switching this flag rewrites every stored field under the new setting.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // The flag must be stored before the round trip below. The buffer getter pads
                // every field to full width, and the setter re-splits that text and passes each
                // slice through the setters under the new flag. Turning trimming on turns
                // CaseNum's "AB" plus 18 spaces back into "AB"; turning it off pads "AB" out to
                // 20.
                _autoTrimFields = value;

                // Update to trim or pad fields.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Maps a field index from 0 to 23 to its property name; any other index gives an empty
        /// string. tFieldByName is its inverse, so the two must change together.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";

                case 1:
                    return "CrViolGUID";

                case 2:
                    return "ViolatorGUID";

                case 3:
                    return "OrderIndex";

                case 4:
                    return "ViolatorType";

                case 5:
                    return "CitationNum";

                case 6:
                    return "CitationOffenseGUID";

                case 7:
                    return "CourtComplaintCode";

                case 8:
                    return "Chapter";

                case 9:
                    return "Section";

                case 10:
                    return "ChapSecSeq";

                case 11:
                    return "Desc";

                case 12:
                    return "TrafficCourtCode";

                case 13:
                    return "ACDcode";

                case 14:
                    return "StateViolationCode";

                case 15:
                    return "ViolationRecipientCode";

                case 16:
                    return "CreatedDate";

                case 17:
                    return "CreatedTime";

                case 18:
                    return "CreatedID";

                case 19:
                    return "ModifiedDate";

                case 20:
                    return "ModifiedTime";

                case 21:
                    return "ModifiedID";

                case 22:
                    return "SmartCode";

                case 23:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matches the property name exactly and case-sensitively, because a string switch compares
        /// ordinally. An unknown name, a differently cased name or null gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;

                case "CrViolGUID":
                    return 1;

                case "ViolatorGUID":
                    return 2;

                case "OrderIndex":
                    return 3;

                case "ViolatorType":
                    return 4;

                case "CitationNum":
                    return 5;

                case "CitationOffenseGUID":
                    return 6;

                case "CourtComplaintCode":
                    return 7;

                case "Chapter":
                    return 8;

                case "Section":
                    return 9;

                case "ChapSecSeq":
                    return 10;

                case "Desc":
                    return 11;

                case "TrafficCourtCode":
                    return 12;

                case "ACDcode":
                    return 13;

                case "StateViolationCode":
                    return 14;

                case "ViolationRecipientCode":
                    return 15;

                case "CreatedDate":
                    return 16;

                case "CreatedTime":
                    return 17;

                case "CreatedID":
                    return 18;

                case "ModifiedDate":
                    return 19;

                case "ModifiedTime":
                    return 20;

                case "ModifiedID":
                    return 21;

                case "SmartCode":
                    return 22;

                case "Filler":
                    return 23;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record; each value is the previous offset plus
        /// the previous width, so field 3 starts at 84 = 52 + 32. An unknown index returns 0, the
        /// same as field 0.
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
                    return 52;

                case 3:
                    return 84;

                case 4:
                    return 87;

                case 5:
                    return 95;

                case 6:
                    return 115;

                case 7:
                    return 147;

                case 8:
                    return 172;

                case 9:
                    return 182;

                case 10:
                    return 202;

                case 11:
                    return 205;

                case 12:
                    return 280;

                case 13:
                    return 284;

                case 14:
                    return 287;

                case 15:
                    return 293;

                case 16:
                    return 299;

                case 17:
                    return 307;

                case 18:
                    return 311;

                case 19:
                    return 318;

                case 20:
                    return 326;

                case 21:
                    return 330;

                case 22:
                    return 337;

                case 23:
                    return 369;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths that the tRecBuffer getter pads to and its setter cuts by; they must equal the
        /// caps in the property setters. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;

                case 1:
                    return 32;

                case 2:
                    return 32;

                case 3:
                    return 3;

                case 4:
                    return 8;

                case 5:
                    return 20;

                case 6:
                    return 32;

                case 7:
                    return 25;

                case 8:
                    return 10;

                case 9:
                    return 20;

                case 10:
                    return 3;

                case 11:
                    return 75;

                case 12:
                    return 4;

                case 13:
                    return 3;

                case 14:
                    return 6;

                case 15:
                    return 6;

                case 16:
                    return 8;

                case 17:
                    return 4;

                case 18:
                    return 7;

                case 19:
                    return 8;

                case 20:
                    return 4;

                case 21:
                    return 7;

                case 22:
                    return 32;

                case 23:
                    return 116;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back as they were stored, trimmed or padded
        /// under the AutoTrimFields setting in force when they were set. An unknown index returns
        /// an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;

                case 1:
                    return CrViolGUID;

                case 2:
                    return ViolatorGUID;

                case 3:
                    return OrderIndex;

                case 4:
                    return ViolatorType;

                case 5:
                    return CitationNum;

                case 6:
                    return CitationOffenseGUID;

                case 7:
                    return CourtComplaintCode;

                case 8:
                    return Chapter;

                case 9:
                    return Section;

                case 10:
                    return ChapSecSeq;

                case 11:
                    return Desc;

                case 12:
                    return TrafficCourtCode;

                case 13:
                    return ACDcode;

                case 14:
                    return StateViolationCode;

                case 15:
                    return ViolationRecipientCode;

                case 16:
                    return CreatedDate;

                case 17:
                    return CreatedTime;

                case 18:
                    return CreatedID;

                case 19:
                    return ModifiedDate;

                case 20:
                    return ModifiedTime;

                case 21:
                    return ModifiedID;

                case 22:
                    return SmartCode;

                case 23:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so the value is capped and trimmed or padded like a
        /// direct assignment. An index outside 0 to 23 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        CaseNum = fieldValue;

                        break;
                    }

                case 1:
                    {
                        CrViolGUID = fieldValue;

                        break;
                    }

                case 2:
                    {
                        ViolatorGUID = fieldValue;

                        break;
                    }

                case 3:
                    {
                        OrderIndex = fieldValue;

                        break;
                    }

                case 4:
                    {
                        ViolatorType = fieldValue;

                        break;
                    }

                case 5:
                    {
                        CitationNum = fieldValue;

                        break;
                    }

                case 6:
                    {
                        CitationOffenseGUID = fieldValue;

                        break;
                    }

                case 7:
                    {
                        CourtComplaintCode = fieldValue;

                        break;
                    }

                case 8:
                    {
                        Chapter = fieldValue;

                        break;
                    }

                case 9:
                    {
                        Section = fieldValue;

                        break;
                    }

                case 10:
                    {
                        ChapSecSeq = fieldValue;

                        break;
                    }

                case 11:
                    {
                        Desc = fieldValue;

                        break;
                    }

                case 12:
                    {
                        TrafficCourtCode = fieldValue;

                        break;
                    }

                case 13:
                    {
                        ACDcode = fieldValue;

                        break;
                    }

                case 14:
                    {
                        StateViolationCode = fieldValue;

                        break;
                    }

                case 15:
                    {
                        ViolationRecipientCode = fieldValue;

                        break;
                    }

                case 16:
                    {
                        CreatedDate = fieldValue;

                        break;
                    }

                case 17:
                    {
                        CreatedTime = fieldValue;

                        break;
                    }

                case 18:
                    {
                        CreatedID = fieldValue;

                        break;
                    }

                case 19:
                    {
                        ModifiedDate = fieldValue;

                        break;
                    }

                case 20:
                    {
                        ModifiedTime = fieldValue;

                        break;
                    }

                case 21:
                    {
                        ModifiedID = fieldValue;

                        break;
                    }

                case 22:
                    {
                        SmartCode = fieldValue;

                        break;
                    }

                case 23:
                    {
                        Filler = fieldValue;

                        break;
                    }
            }
        }

        /// <summary>
        /// Assigns an empty string to each field. With AutoTrimFields off, each setter pads it, so
        /// CaseNum becomes 20 spaces; with it on, each field stays empty.
        /// </summary>
        public void tClearRec()
        {
            for (short I = 0; I <= tFieldCount - 1; I++)
            {
                tSetFieldValue(I, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record by value through its flat text. The source's tRecBuffer is read by
        /// reflection and written to this object's tRecBuffer, so the fields land under this
        /// object's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace. An object of
                    // another type with the same short name makes GetValue throw, and the catch
                    // below turns that into a cleared record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Writing an empty buffer clears the record: the first GetField call fails
                        // inside its own catch and sets the cursor to -1, and every field then
                        // receives an empty string.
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
                // Any exception from reflection or from the assignment is caught here and becomes
                // a cleared record instead of reaching the caller.
                tRecBuffer = string.Empty;
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Length that the tRecBuffer getter pads its result to, 485 for this record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The getter builds the flat record from the fields, and the setter splits text back into
        /// them. Both reset their own scratch state first.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the builder; without this, the new text would be appended to the
                // previous read's result.
                PrepAddToRecord();

                for (short I = 0; I <= tFieldCount - 1; I++)
                {
                    if (tFieldName(I) != "VarPortion")
                    {
                        // Each value is padded to its width here, so AddToRecord gets -1 and
                        // appends it as is. Because the setters cap each value at its width, every
                        // field adds exactly its width, 485 characters in all.
                        AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
                    }
                    else if (tFieldName(I) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(I), -1);
                    }
                }

                // GetRecord pads a shorter result to 485 but does not cut a longer one.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the cursor to position 1 over the new text. A null value makes the first
                // GetField throw inside its own catch, so every field is set empty.
                PrepGetField(value);

                for (short I = 0; I <= tFieldCount - 1; I++)
                {
                    if (tFieldName(I) != "VarPortion")
                    {
                        // Slices are taken in index order by width alone; tFieldStartPosition is
                        // not used. With 100 characters of input, fields 0 to 4 take 95 of them.
                        // Field 5 then asks for 20 from position 96, Substring fails, and fields 5
                        // to 23 all become empty, or padded if AutoTrimFields is off. Characters
                        // past 485 are ignored.
                        tSetFieldValue(I, GetField(tFieldLength(I)));
                    }
                    else if (tFieldName(I) == "VarPortion")
                    {
                        tSetFieldValue(I, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Private Helpers.

        /// <summary>
        /// With AutoTrimFields on, removes leading and trailing whitespace; otherwise pads with
        /// spaces on the right to fieldLength. Callers pass only values no longer than fieldLength,
        /// so the padded result is exactly that width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return (fieldValue).Trim();
            }
            else
            {
                return (fieldValue).PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the first AddToRecord, since _recordToBuild otherwise keeps growing
        /// across reads.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field to that width before appending; zero or a negative
        /// value appends it unchanged. A value already longer than fieldLength is appended whole,
        /// not cut.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Stores the text to split and sets the one-based cursor to 1, which GetField turns into
        /// index 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;

            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor and advances the cursor; once the
        /// cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the -1: with the cursor at 21,
                        // Substring(20, 32) reads field 1.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end marks the text used up: a full 485-character
                        // record leaves the cursor at 486 after field 23.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end: a
                        // cursor of 370 on 485 characters yields 116 characters, and the text is
                        // then marked used up.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice running past the end of the text, or a null text, lands here. Setting
                // the cursor to -1 makes every later field come back empty too.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads the built text to smallestLength when it is shorter and returns text of that length
        /// or longer unchanged; 480 characters with a smallestLength of 485 gives those 480 plus 5
        /// spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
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

        #endregion
    }
}
