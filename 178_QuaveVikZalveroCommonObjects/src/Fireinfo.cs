using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One unit record held as 88 string fields that together make a 754-character line. The field
    /// index ties each property to its name, start and length in the tables below. All columns
    /// given in comments here are 0-based.
    /// </summary>
    [Serializable()]
    public class Fireinfo : IDisposable , IZalveroCommonObject
    {
        bool _disposed;
        bool _autoTrimFields;
        /// <summary>
        /// When true, setters store values trimmed and possibly shorter than their slot. When
        /// false, they store every value padded to full width. tRecBuffer pads on output either
        /// way, so the line is the same width under both settings, except that trimming shifts a
        /// value with leading spaces to the left within its slot.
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
                // Passes every field through the text form and back, so the new trim setting also
                // applies to values already stored, not only to later assignments. _autoTrimFields
                // must be set first, because the setter half of this line sends each value back
                // through GetAutoTrimmedField. Example: with trimming switched on, Division
                // holding "A " becomes "A". Switching it off again turns it back into "A ".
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
        /// The record as one fixed-width line. Reading builds the line from the current field
        /// values. Assigning splits a line back into the 88 fields. Both directions walk the fields
        /// in index order using lengths only, so tFieldLength and the index order define the
        /// layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord =  string.Empty;
                // Empties the shared build buffer. Without this, text from the previous read would
                // stay in front of this one.
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding each value to its slot width keeps every later field in its own
                        // columns. Setters already cap each value at its width, so each slot comes
                        // out exactly tFieldLength wide and the slots add up to 754. This relies
                        // on that cap, because PadRight never shortens a string.
                        AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)) , -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i) , -1);
                    }
                }

                // A shorter result is padded to 754 characters. A longer one is returned as it is,
                // not cut.
                entireRecord = GetRecord(tFixedRecLen);

                return entireRecord;
            }
            set
            {
                // Starts a 1-based read cursor at the start of the line. Fields are read strictly
                // in sequence by length. A line missing a character in the middle therefore shifts
                // every later field, not just one.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value goes through its property setter, so the current
                        // AutoTrimFields setting decides whether it is trimmed or padded. If the
                        // line is shorter than 754 characters, only the fields it fully covers are
                        // filled. The field that runs past the end and every field after it get an
                        // empty string, which becomes full-width spaces when trimming is off.
                        // Characters after column 753 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Must equal the last start plus the last length (751 + 3), and the sum of all
        /// tFieldLength entries. tRecBuffer pads its output up to this width.
        /// </summary>
        Int16 _fixedRecordLength = 754;
        /// <summary>
        /// Loops run over indices 0 to 87, so every switch table must cover exactly that range.
        /// </summary>
        int _fieldCount = 88;

        #region ------------------------- Fields -------------------------

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _unitCode = string.Empty;
        /// <summary>
        /// Field 0, in columns 0 to 6, the first slot of the line.
        /// </summary>
        public string UnitCode
        {
            get
            {
                return _unitCode;
            }
            set
            {
                // value must not be null: reading Length on null throws NullReferenceException,
                // and the same holds for every field setter. Use string.Empty to blank a field.
                if (value.Length > 7)
                {
                    // Over-long values are cut here and never reach GetAutoTrimmedField, so they
                    // are not trimmed even when AutoTrimFields is on. Every setter below works the
                    // same way. Example: "ABCDEF  X" becomes "ABCDEF ", keeping its trailing
                    // space.
                    _unitCode = value.Substring(0, 7);
                }
                else
                {
                    _unitCode = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _division = string.Empty;
        /// <summary>
        /// Field 1, in columns 7 and 8.
        /// </summary>
        public string Division
        {
            get
            {
                return _division;
            }
            set
            {
                if (value.Length > 2)
                {
                    _division = value.Substring(0, 2);
                }
                else
                {
                    _division = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _shiftCode = string.Empty;
        /// <summary>
        /// Field 2, the single column 9.
        /// </summary>
        public string ShiftCode
        {
            get
            {
                return _shiftCode;
            }
            set
            {
                if (value.Length > 1)
                {
                    _shiftCode = value.Substring(0, 1);
                }
                else
                {
                    _shiftCode = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD1 = string.Empty;
        /// <summary>
        /// Field 3, in columns 10 to 16.
        /// </summary>
        public string ID1
        {
            get
            {
                return _iD1;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD1 = value.Substring(0, 7);
                }
                else
                {
                    _iD1 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD2 = string.Empty;
        /// <summary>
        /// Field 4, in columns 17 to 23.
        /// </summary>
        public string ID2
        {
            get
            {
                return _iD2;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD2 = value.Substring(0, 7);
                }
                else
                {
                    _iD2 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD3 = string.Empty;
        /// <summary>
        /// Field 5, in columns 24 to 30.
        /// </summary>
        public string ID3
        {
            get
            {
                return _iD3;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD3 = value.Substring(0, 7);
                }
                else
                {
                    _iD3 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD4 = string.Empty;
        /// <summary>
        /// Field 6, in columns 31 to 37.
        /// </summary>
        public string ID4
        {
            get
            {
                return _iD4;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD4 = value.Substring(0, 7);
                }
                else
                {
                    _iD4 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD5 = string.Empty;
        /// <summary>
        /// Field 7, in columns 38 to 44.
        /// </summary>
        public string ID5
        {
            get
            {
                return _iD5;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD5 = value.Substring(0, 7);
                }
                else
                {
                    _iD5 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _iD6 = string.Empty;
        /// <summary>
        /// Field 8, in columns 45 to 51.
        /// </summary>
        public string ID6
        {
            get
            {
                return _iD6;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD6 = value.Substring(0, 7);
                }
                else
                {
                    _iD6 = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _madeUnavailableYN = string.Empty;
        /// <summary>
        /// Field 9, the single column 52.
        /// </summary>
        public string MadeUnavailableYN
        {
            get
            {
                return _madeUnavailableYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _madeUnavailableYN = value.Substring(0, 1);
                }
                else
                {
                    _madeUnavailableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _assignedByMoveupYN = string.Empty;
        /// <summary>
        /// Field 10, the single column 53.
        /// </summary>
        public string AssignedByMoveupYN
        {
            get
            {
                return _assignedByMoveupYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _assignedByMoveupYN = value.Substring(0, 1);
                }
                else
                {
                    _assignedByMoveupYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _nOTUSED = string.Empty;
        /// <summary>
        /// Field 11, in columns 54 to 57. It is still read and written like any other field, so it
        /// must keep its four columns for later fields to line up.
        /// </summary>
        public string NOTUSED
        {
            get
            {
                return _nOTUSED;
            }
            set
            {
                if (value.Length > 4)
                {
                    _nOTUSED = value.Substring(0, 4);
                }
                else
                {
                    _nOTUSED = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _currentUnitStatus = string.Empty;
        /// <summary>
        /// Field 12, the single column 58.
        /// </summary>
        public string CurrentUnitStatus
        {
            get
            {
                return _currentUnitStatus;
            }
            set
            {
                if (value.Length > 1)
                {
                    _currentUnitStatus = value.Substring(0, 1);
                }
                else
                {
                    _currentUnitStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _apparatusType = string.Empty;
        /// <summary>
        /// Field 13, the single column 59.
        /// </summary>
        public string ApparatusType
        {
            get
            {
                return _apparatusType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _apparatusType = value.Substring(0, 1);
                }
                else
                {
                    _apparatusType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _altApparatusType = string.Empty;
        /// <summary>
        /// Field 14, the single column 60.
        /// </summary>
        public string AltApparatusType
        {
            get
            {
                return _altApparatusType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _altApparatusType = value.Substring(0, 1);
                }
                else
                {
                    _altApparatusType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _jurisdiction = string.Empty;
        /// <summary>
        /// Field 15, in columns 61 to 63.
        /// </summary>
        public string Jurisdiction
        {
            get
            {
                return _jurisdiction;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jurisdiction = value.Substring(0, 3);
                }
                else
                {
                    _jurisdiction = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _station = string.Empty;
        /// <summary>
        /// Field 16, in columns 64 to 69.
        /// </summary>
        public string Station
        {
            get
            {
                return _station;
            }
            set
            {
                if (value.Length > 6)
                {
                    _station = value.Substring(0, 6);
                }
                else
                {
                    _station = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _stationSlot = string.Empty;
        /// <summary>
        /// Field 17, the single column 70.
        /// </summary>
        public string StationSlot
        {
            get
            {
                return _stationSlot;
            }
            set
            {
                if (value.Length > 1)
                {
                    _stationSlot = value.Substring(0, 1);
                }
                else
                {
                    _stationSlot = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _dutyCode = string.Empty;
        /// <summary>
        /// Field 18, in columns 71 and 72.
        /// </summary>
        public string DutyCode
        {
            get
            {
                return _dutyCode;
            }
            set
            {
                if (value.Length > 2)
                {
                    _dutyCode = value.Substring(0, 2);
                }
                else
                {
                    _dutyCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 15
        //If the value is longer than allowed (15 characters), SDC will be silent about the error and truncate the length automatically.
        string _oNCALLNUM = string.Empty;
        /// <summary>
        /// Field 19, in columns 73 to 87.
        /// </summary>
        public string ONCALLNUM
        {
            get
            {
                return _oNCALLNUM;
            }
            set
            {
                if (value.Length > 15)
                {
                    _oNCALLNUM = value.Substring(0, 15);
                }
                else
                {
                    _oNCALLNUM = GetAutoTrimmedField(value, 15);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _onCallSeq = string.Empty;
        /// <summary>
        /// Field 20, in columns 88 and 89.
        /// </summary>
        public string OnCallSeq
        {
            get
            {
                return _onCallSeq;
            }
            set
            {
                if (value.Length > 2)
                {
                    _onCallSeq = value.Substring(0, 2);
                }
                else
                {
                    _onCallSeq = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _sinceorCheckedDate = string.Empty;
        /// <summary>
        /// Field 21, in columns 90 to 97.
        /// </summary>
        public string SinceorCheckedDate
        {
            get
            {
                return _sinceorCheckedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sinceorCheckedDate = value.Substring(0, 8);
                }
                else
                {
                    _sinceorCheckedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _sinceorCheckedTime = string.Empty;
        /// <summary>
        /// Field 22, in columns 98 to 101.
        /// </summary>
        public string SinceorCheckedTime
        {
            get
            {
                return _sinceorCheckedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sinceorCheckedTime = value.Substring(0, 4);
                }
                else
                {
                    _sinceorCheckedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _sinceorCheckedSec = string.Empty;
        /// <summary>
        /// Field 23, in columns 102 and 103.
        /// </summary>
        public string SinceorCheckedSec
        {
            get
            {
                return _sinceorCheckedSec;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sinceorCheckedSec = value.Substring(0, 2);
                }
                else
                {
                    _sinceorCheckedSec = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _mINTOWARN = string.Empty;
        /// <summary>
        /// Field 24, in columns 104 to 106.
        /// </summary>
        public string MINTOWARN
        {
            get
            {
                return _mINTOWARN;
            }
            set
            {
                if (value.Length > 3)
                {
                    _mINTOWARN = value.Substring(0, 3);
                }
                else
                {
                    _mINTOWARN = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _troop = string.Empty;
        /// <summary>
        /// Field 25, in columns 107 to 109.
        /// </summary>
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _barracks = string.Empty;
        /// <summary>
        /// Field 26, in columns 110 to 112.
        /// </summary>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _radioModemYN = string.Empty;
        /// <summary>
        /// Field 27, the single column 113.
        /// </summary>
        public string RadioModemYN
        {
            get
            {
                return _radioModemYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _radioModemYN = value.Substring(0, 1);
                }
                else
                {
                    _radioModemYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _unassignOnClearYN = string.Empty;
        /// <summary>
        /// Field 28, the single column 114.
        /// </summary>
        public string UnassignOnClearYN
        {
            get
            {
                return _unassignOnClearYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _unassignOnClearYN = value.Substring(0, 1);
                }
                else
                {
                    _unassignOnClearYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _panicSounded = string.Empty;
        /// <summary>
        /// Field 29, the single column 115.
        /// </summary>
        public string PanicSounded
        {
            get
            {
                return _panicSounded;
            }
            set
            {
                if (value.Length > 1)
                {
                    _panicSounded = value.Substring(0, 1);
                }
                else
                {
                    _panicSounded = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _panicDate = string.Empty;
        /// <summary>
        /// Field 30, in columns 116 to 123.
        /// </summary>
        public string PanicDate
        {
            get
            {
                return _panicDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _panicDate = value.Substring(0, 8);
                }
                else
                {
                    _panicDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _panicTime = string.Empty;
        /// <summary>
        /// Field 31, in columns 124 to 131. It is eight wide, unlike the four-wide time fields
        /// elsewhere in the record.
        /// </summary>
        public string PanicTime
        {
            get
            {
                return _panicTime;
            }
            set
            {
                if (value.Length > 8)
                {
                    _panicTime = value.Substring(0, 8);
                }
                else
                {
                    _panicTime = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 100
        //If the value is longer than allowed (100 characters), SDC will be silent about the error and truncate the length automatically.
        string _comments = string.Empty;
        /// <summary>
        /// Field 32, in columns 132 to 231. It is one of the two 100-column slots.
        /// </summary>
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                if (value.Length > 100)
                {
                    _comments = value.Substring(0, 100);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 100);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _createdDate = string.Empty;
        /// <summary>
        /// Field 33, in columns 232 to 239.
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

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _createdTime = string.Empty;
        /// <summary>
        /// Field 34, in columns 240 to 243.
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

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _createdSec = string.Empty;
        /// <summary>
        /// Field 35, in columns 244 and 245.
        /// </summary>
        public string CreatedSec
        {
            get
            {
                return _createdSec;
            }
            set
            {
                if (value.Length > 2)
                {
                    _createdSec = value.Substring(0, 2);
                }
                else
                {
                    _createdSec = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _createdID = string.Empty;
        /// <summary>
        /// Field 36, in columns 246 to 252.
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

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 37, in columns 253 to 260.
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

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 38, in columns 261 to 264.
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

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _modifiedID = string.Empty;
        /// <summary>
        /// Field 39, in columns 265 to 271. It follows ModifiedTime directly, with no seconds field
        /// in between.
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

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _odometer = string.Empty;
        /// <summary>
        /// Field 40, in columns 272 to 279.
        /// </summary>
        public string Odometer
        {
            get
            {
                return _odometer;
            }
            set
            {
                if (value.Length > 8)
                {
                    _odometer = value.Substring(0, 8);
                }
                else
                {
                    _odometer = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 5
        //If the value is longer than allowed (5 characters), SDC will be silent about the error and truncate the length automatically.
        string _gasPumped = string.Empty;
        /// <summary>
        /// Field 41, in columns 280 to 284.
        /// </summary>
        public string GasPumped
        {
            get
            {
                return _gasPumped;
            }
            set
            {
                if (value.Length > 5)
                {
                    _gasPumped = value.Substring(0, 5);
                }
                else
                {
                    _gasPumped = GetAutoTrimmedField(value, 5);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _casenum = string.Empty;
        /// <summary>
        /// Field 42, in columns 285 to 304.
        /// </summary>
        public string Casenum
        {
            get
            {
                return _casenum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _casenum = value.Substring(0, 20);
                }
                else
                {
                    _casenum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment1 = string.Empty;
        /// <summary>
        /// Field 43, in columns 305 to 324.
        /// </summary>
        public string Equipment1
        {
            get
            {
                return _equipment1;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment1 = value.Substring(0, 20);
                }
                else
                {
                    _equipment1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment2 = string.Empty;
        /// <summary>
        /// Field 44, in columns 325 to 344.
        /// </summary>
        public string Equipment2
        {
            get
            {
                return _equipment2;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment2 = value.Substring(0, 20);
                }
                else
                {
                    _equipment2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _altLocationSetYN = string.Empty;
        /// <summary>
        /// Field 45, the single column 345.
        /// </summary>
        public string AltLocationSetYN
        {
            get
            {
                return _altLocationSetYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _altLocationSetYN = value.Substring(0, 1);
                }
                else
                {
                    _altLocationSetYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _curJurisdiction = string.Empty;
        /// <summary>
        /// Field 46, in columns 346 to 348.
        /// </summary>
        public string CurJurisdiction
        {
            get
            {
                return _curJurisdiction;
            }
            set
            {
                if (value.Length > 3)
                {
                    _curJurisdiction = value.Substring(0, 3);
                }
                else
                {
                    _curJurisdiction = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetNum = string.Empty;
        /// <summary>
        /// Field 47, in columns 349 to 354.
        /// </summary>
        public string StreetNum
        {
            get
            {
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 25
        //If the value is longer than allowed (25 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetName = string.Empty;
        /// <summary>
        /// Field 48, in columns 355 to 379.
        /// </summary>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetSuf = string.Empty;
        /// <summary>
        /// Field 49, in columns 380 to 383.
        /// </summary>
        public string StreetSuf
        {
            get
            {
                return _streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 5
        //If the value is longer than allowed (5 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetApt = string.Empty;
        /// <summary>
        /// Field 50, in columns 384 to 388.
        /// </summary>
        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetNum = string.Empty;
        /// <summary>
        /// Field 51, in columns 389 to 394.
        /// </summary>
        public string IStreetNum
        {
            get
            {
                return _iStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _iStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _iStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 25
        //If the value is longer than allowed (25 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetName = string.Empty;
        /// <summary>
        /// Field 52, in columns 395 to 419. The name starts with a lower-case i in the name tables
        /// too, and tFieldByName matches it only in that case.
        /// </summary>
        public string iStreetName
        {
            get
            {
                return _iStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _iStreetName = value.Substring(0, 25);
                }
                else
                {
                    _iStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetSuf = string.Empty;
        /// <summary>
        /// Field 53, in columns 420 to 423. It also starts with a lower-case i in the name tables.
        /// </summary>
        public string iStreetSuf
        {
            get
            {
                return _iStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _iStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _iStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 5
        //If the value is longer than allowed (5 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetApt = string.Empty;
        /// <summary>
        /// Field 54, in columns 424 to 428.
        /// </summary>
        public string IStreetApt
        {
            get
            {
                return _iStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _iStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _iStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        //string value length is 45
        //If the value is longer than allowed (45 characters), SDC will be silent about the error and truncate the length automatically.
        string _curLocation = string.Empty;
        /// <summary>
        /// Field 55, in columns 429 to 473.
        /// </summary>
        public string CurLocation
        {
            get
            {
                return _curLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _curLocation = value.Substring(0, 45);
                }
                else
                {
                    _curLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }

        //string value length is 10
        //If the value is longer than allowed (10 characters), SDC will be silent about the error and truncate the length automatically.
        string _sitenum = string.Empty;
        /// <summary>
        /// Field 56, in columns 474 to 483.
        /// </summary>
        public string Sitenum
        {
            get
            {
                return _sitenum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _sitenum = value.Substring(0, 10);
                }
                else
                {
                    _sitenum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _district = string.Empty;
        /// <summary>
        /// Field 57, in columns 484 to 489.
        /// </summary>
        public string District
        {
            get
            {
                return _district;
            }
            set
            {
                if (value.Length > 6)
                {
                    _district = value.Substring(0, 6);
                }
                else
                {
                    _district = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _zone = string.Empty;
        /// <summary>
        /// Field 58, in columns 490 to 495.
        /// </summary>
        public string Zone
        {
            get
            {
                return _zone;
            }
            set
            {
                if (value.Length > 6)
                {
                    _zone = value.Substring(0, 6);
                }
                else
                {
                    _zone = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _sRA = string.Empty;
        /// <summary>
        /// Field 59, in columns 496 to 501.
        /// </summary>
        public string SRA
        {
            get
            {
                return _sRA;
            }
            set
            {
                if (value.Length > 6)
                {
                    _sRA = value.Substring(0, 6);
                }
                else
                {
                    _sRA = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 100
        //If the value is longer than allowed (100 characters), SDC will be silent about the error and truncate the length automatically.
        string _curComments = string.Empty;
        /// <summary>
        /// Field 60, in columns 502 to 601. It is the second 100-column slot.
        /// </summary>
        public string CurComments
        {
            get
            {
                return _curComments;
            }
            set
            {
                if (value.Length > 100)
                {
                    _curComments = value.Substring(0, 100);
                }
                else
                {
                    _curComments = GetAutoTrimmedField(value, 100);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _chaseType = string.Empty;
        /// <summary>
        /// Field 61, the single column 602.
        /// </summary>
        public string ChaseType
        {
            get
            {
                return _chaseType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _chaseType = value.Substring(0, 1);
                }
                else
                {
                    _chaseType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _locCreateDate = string.Empty;
        /// <summary>
        /// Field 62, in columns 603 to 610.
        /// </summary>
        public string LocCreateDate
        {
            get
            {
                return _locCreateDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _locCreateDate = value.Substring(0, 8);
                }
                else
                {
                    _locCreateDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _locCreateTime = string.Empty;
        /// <summary>
        /// Field 63, in columns 611 to 614.
        /// </summary>
        public string LocCreateTime
        {
            get
            {
                return _locCreateTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _locCreateTime = value.Substring(0, 4);
                }
                else
                {
                    _locCreateTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _locCreateSec = string.Empty;
        /// <summary>
        /// Field 64, in columns 615 and 616.
        /// </summary>
        public string LocCreateSec
        {
            get
            {
                return _locCreateSec;
            }
            set
            {
                if (value.Length > 2)
                {
                    _locCreateSec = value.Substring(0, 2);
                }
                else
                {
                    _locCreateSec = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 7
        //If the value is longer than allowed (7 characters), SDC will be silent about the error and truncate the length automatically.
        string _locCreateID = string.Empty;
        /// <summary>
        /// Field 65, in columns 617 to 623.
        /// </summary>
        public string LocCreateID
        {
            get
            {
                return _locCreateID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _locCreateID = value.Substring(0, 7);
                }
                else
                {
                    _locCreateID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _infrontYN = string.Empty;
        /// <summary>
        /// Field 66, the single column 624.
        /// </summary>
        public string InfrontYN
        {
            get
            {
                return _infrontYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _infrontYN = value.Substring(0, 1);
                }
                else
                {
                    _infrontYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment3 = string.Empty;
        /// <summary>
        /// Field 67, in columns 625 to 644. It comes after InfrontYN, not next to Equipment2.
        /// </summary>
        public string Equipment3
        {
            get
            {
                return _equipment3;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment3 = value.Substring(0, 20);
                }
                else
                {
                    _equipment3 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment4 = string.Empty;
        /// <summary>
        /// Field 68, in columns 645 to 664.
        /// </summary>
        public string Equipment4
        {
            get
            {
                return _equipment4;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment4 = value.Substring(0, 20);
                }
                else
                {
                    _equipment4 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment5 = string.Empty;
        /// <summary>
        /// Field 69, in columns 665 to 684.
        /// </summary>
        public string Equipment5
        {
            get
            {
                return _equipment5;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment5 = value.Substring(0, 20);
                }
                else
                {
                    _equipment5 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 20
        //If the value is longer than allowed (20 characters), SDC will be silent about the error and truncate the length automatically.
        string _equipment6 = string.Empty;
        /// <summary>
        /// Field 70, in columns 685 to 704.
        /// </summary>
        public string Equipment6
        {
            get
            {
                return _equipment6;
            }
            set
            {
                if (value.Length > 20)
                {
                    _equipment6 = value.Substring(0, 20);
                }
                else
                {
                    _equipment6 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _onAirYN = string.Empty;
        /// <summary>
        /// Field 71, the single column 705.
        /// </summary>
        public string OnAirYN
        {
            get
            {
                return _onAirYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _onAirYN = value.Substring(0, 1);
                }
                else
                {
                    _onAirYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _inOutOfVehicleYN = string.Empty;
        /// <summary>
        /// Field 72, the single column 706.
        /// </summary>
        public string InOutOfVehicleYN
        {
            get
            {
                return _inOutOfVehicleYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _inOutOfVehicleYN = value.Substring(0, 1);
                }
                else
                {
                    _inOutOfVehicleYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _mobileConnectedYN = string.Empty;
        /// <summary>
        /// Field 73, the single column 707.
        /// </summary>
        public string MobileConnectedYN
        {
            get
            {
                return _mobileConnectedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _mobileConnectedYN = value.Substring(0, 1);
                }
                else
                {
                    _mobileConnectedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _unassignedPanicYN = string.Empty;
        /// <summary>
        /// Field 74, the single column 708.
        /// </summary>
        public string UnassignedPanicYN
        {
            get
            {
                return _unassignedPanicYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _unassignedPanicYN = value.Substring(0, 1);
                }
                else
                {
                    _unassignedPanicYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _homeJur = string.Empty;
        /// <summary>
        /// Field 75, in columns 709 to 711.
        /// </summary>
        public string HomeJur
        {
            get
            {
                return _homeJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _homeJur = value.Substring(0, 3);
                }
                else
                {
                    _homeJur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        //string value length is 6
        //If the value is longer than allowed (6 characters), SDC will be silent about the error and truncate the length automatically.
        string _homeStation = string.Empty;
        /// <summary>
        /// Field 76, in columns 712 to 717.
        /// </summary>
        public string HomeStation
        {
            get
            {
                return _homeStation;
            }
            set
            {
                if (value.Length > 6)
                {
                    _homeStation = value.Substring(0, 6);
                }
                else
                {
                    _homeStation = GetAutoTrimmedField(value, 6);
                }
            }
        }

        //string value length is 1
        //If the value is longer than allowed (1 characters), SDC will be silent about the error and truncate the length automatically.
        string _homeSlot = string.Empty;
        /// <summary>
        /// Field 77, the single column 718.
        /// </summary>
        public string HomeSlot
        {
            get
            {
                return _homeSlot;
            }
            set
            {
                if (value.Length > 1)
                {
                    _homeSlot = value.Substring(0, 1);
                }
                else
                {
                    _homeSlot = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _subDivision = string.Empty;
        /// <summary>
        /// Field 78, in columns 719 and 720.
        /// </summary>
        public string SubDivision
        {
            get
            {
                return _subDivision;
            }
            set
            {
                if (value.Length > 2)
                {
                    _subDivision = value.Substring(0, 2);
                }
                else
                {
                    _subDivision = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetPreDir = string.Empty;
        /// <summary>
        /// Field 79, in columns 721 and 722.
        /// </summary>
        public string IStreetPreDir
        {
            get
            {
                return _iStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _iStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _iStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _iStreetPostDir = string.Empty;
        /// <summary>
        /// Field 80, in columns 723 and 724.
        /// </summary>
        public string IStreetPostDir
        {
            get
            {
                return _iStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _iStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _iStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetPreDir = string.Empty;
        /// <summary>
        /// Field 81, in columns 725 and 726.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
                return _streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _streetPostDir = string.Empty;
        /// <summary>
        /// Field 82, in columns 727 and 728.
        /// </summary>
        public string StreetPostDir
        {
            get
            {
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _onSceneDate = string.Empty;
        /// <summary>
        /// Field 83, in columns 729 to 736.
        /// </summary>
        public string OnSceneDate
        {
            get
            {
                return _onSceneDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _onSceneDate = value.Substring(0, 8);
                }
                else
                {
                    _onSceneDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 4
        //If the value is longer than allowed (4 characters), SDC will be silent about the error and truncate the length automatically.
        string _onSceneTime = string.Empty;
        /// <summary>
        /// Field 84, in columns 737 to 740.
        /// </summary>
        public string OnSceneTime
        {
            get
            {
                return _onSceneTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _onSceneTime = value.Substring(0, 4);
                }
                else
                {
                    _onSceneTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //string value length is 2
        //If the value is longer than allowed (2 characters), SDC will be silent about the error and truncate the length automatically.
        string _onSceneSec = string.Empty;
        /// <summary>
        /// Field 85, in columns 741 and 742.
        /// </summary>
        public string OnSceneSec
        {
            get
            {
                return _onSceneSec;
            }
            set
            {
                if (value.Length > 2)
                {
                    _onSceneSec = value.Substring(0, 2);
                }
                else
                {
                    _onSceneSec = GetAutoTrimmedField(value, 2);
                }
            }
        }

        //string value length is 8
        //If the value is longer than allowed (8 characters), SDC will be silent about the error and truncate the length automatically.
        string _hourMeter = string.Empty;
        /// <summary>
        /// Field 86, in columns 743 to 750.
        /// </summary>
        public string HourMeter
        {
            get
            {
                return _hourMeter;
            }
            set
            {
                if (value.Length > 8)
                {
                    _hourMeter = value.Substring(0, 8);
                }
                else
                {
                    _hourMeter = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //string value length is 3
        //If the value is longer than allowed (3 characters), SDC will be silent about the error and truncate the length automatically.
        string _filler = string.Empty;
        /// <summary>
        /// Field 87, in columns 751 to 753, the last slot. Its end at 754 must equal tFixedRecLen.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 3)
                {
                    _filler = value.Substring(0, 3);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 3);
                }
            }
        }
        #endregion

        /// <summary>
        /// All fields start as empty strings. They are not padded until first assigned, whatever
        /// AutoTrimFields is set to.
        /// </summary>
        public Fireinfo() { }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only marks the instance as disposed. Nothing is released and no member checks the flag,
        /// so the object keeps working after Dispose.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Names equal the property names and must keep the same index order as the other tables.
        /// Unknown numbers return an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "UnitCode";
                case 1: return "Division";
                case 2: return "ShiftCode";
                case 3: return "ID1";
                case 4: return "ID2";
                case 5: return "ID3";
                case 6: return "ID4";
                case 7: return "ID5";
                case 8: return "ID6";
                case 9: return "MadeUnavailableYN";
                case 10: return "AssignedByMoveupYN";
                case 11: return "NOTUSED";
                case 12: return "CurrentUnitStatus";
                case 13: return "ApparatusType";
                case 14: return "AltApparatusType";
                case 15: return "Jurisdiction";
                case 16: return "Station";
                case 17: return "StationSlot";
                case 18: return "DutyCode";
                case 19: return "ONCALLNUM";
                case 20: return "OnCallSeq";
                case 21: return "SinceorCheckedDate";
                case 22: return "SinceorCheckedTime";
                case 23: return "SinceorCheckedSec";
                case 24: return "MINTOWARN";
                case 25: return "Troop";
                case 26: return "Barracks";
                case 27: return "RadioModemYN";
                case 28: return "UnassignOnClearYN";
                case 29: return "PanicSounded";
                case 30: return "PanicDate";
                case 31: return "PanicTime";
                case 32: return "Comments";
                case 33: return "CreatedDate";
                case 34: return "CreatedTime";
                case 35: return "CreatedSec";
                case 36: return "CreatedID";
                case 37: return "ModifiedDate";
                case 38: return "ModifiedTime";
                case 39: return "ModifiedID";
                case 40: return "Odometer";
                case 41: return "GasPumped";
                case 42: return "Casenum";
                case 43: return "Equipment1";
                case 44: return "Equipment2";
                case 45: return "AltLocationSetYN";
                case 46: return "CurJurisdiction";
                case 47: return "StreetNum";
                case 48: return "StreetName";
                case 49: return "StreetSuf";
                case 50: return "StreetApt";
                case 51: return "IStreetNum";
                case 52: return "iStreetName";
                case 53: return "iStreetSuf";
                case 54: return "IStreetApt";
                case 55: return "CurLocation";
                case 56: return "Sitenum";
                case 57: return "District";
                case 58: return "Zone";
                case 59: return "SRA";
                case 60: return "CurComments";
                case 61: return "ChaseType";
                case 62: return "LocCreateDate";
                case 63: return "LocCreateTime";
                case 64: return "LocCreateSec";
                case 65: return "LocCreateID";
                case 66: return "InfrontYN";
                case 67: return "Equipment3";
                case 68: return "Equipment4";
                case 69: return "Equipment5";
                case 70: return "Equipment6";
                case 71: return "OnAirYN";
                case 72: return "InOutOfVehicleYN";
                case 73: return "MobileConnectedYN";
                case 74: return "UnassignedPanicYN";
                case 75: return "HomeJur";
                case 76: return "HomeStation";
                case 77: return "HomeSlot";
                case 78: return "SubDivision";
                case 79: return "IStreetPreDir";
                case 80: return "IStreetPostDir";
                case 81: return "StreetPreDir";
                case 82: return "StreetPostDir";
                case 83: return "OnSceneDate";
                case 84: return "OnSceneTime";
                case 85: return "OnSceneSec";
                case 86: return "HourMeter";
                case 87: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, and the match is case-sensitive. "iStreetName" resolves, but
        /// "IStreetName" returns -1. If -1 is passed on, the other tables give an empty value,
        /// length 0 and start 0, and tSetFieldValue ignores it.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UnitCode": return 0;
                case "Division": return 1;
                case "ShiftCode": return 2;
                case "ID1": return 3;
                case "ID2": return 4;
                case "ID3": return 5;
                case "ID4": return 6;
                case "ID5": return 7;
                case "ID6": return 8;
                case "MadeUnavailableYN": return 9;
                case "AssignedByMoveupYN": return 10;
                case "NOTUSED": return 11;
                case "CurrentUnitStatus": return 12;
                case "ApparatusType": return 13;
                case "AltApparatusType": return 14;
                case "Jurisdiction": return 15;
                case "Station": return 16;
                case "StationSlot": return 17;
                case "DutyCode": return 18;
                case "ONCALLNUM": return 19;
                case "OnCallSeq": return 20;
                case "SinceorCheckedDate": return 21;
                case "SinceorCheckedTime": return 22;
                case "SinceorCheckedSec": return 23;
                case "MINTOWARN": return 24;
                case "Troop": return 25;
                case "Barracks": return 26;
                case "RadioModemYN": return 27;
                case "UnassignOnClearYN": return 28;
                case "PanicSounded": return 29;
                case "PanicDate": return 30;
                case "PanicTime": return 31;
                case "Comments": return 32;
                case "CreatedDate": return 33;
                case "CreatedTime": return 34;
                case "CreatedSec": return 35;
                case "CreatedID": return 36;
                case "ModifiedDate": return 37;
                case "ModifiedTime": return 38;
                case "ModifiedID": return 39;
                case "Odometer": return 40;
                case "GasPumped": return 41;
                case "Casenum": return 42;
                case "Equipment1": return 43;
                case "Equipment2": return 44;
                case "AltLocationSetYN": return 45;
                case "CurJurisdiction": return 46;
                case "StreetNum": return 47;
                case "StreetName": return 48;
                case "StreetSuf": return 49;
                case "StreetApt": return 50;
                case "IStreetNum": return 51;
                case "iStreetName": return 52;
                case "iStreetSuf": return 53;
                case "IStreetApt": return 54;
                case "CurLocation": return 55;
                case "Sitenum": return 56;
                case "District": return 57;
                case "Zone": return 58;
                case "SRA": return 59;
                case "CurComments": return 60;
                case "ChaseType": return 61;
                case "LocCreateDate": return 62;
                case "LocCreateTime": return 63;
                case "LocCreateSec": return 64;
                case "LocCreateID": return 65;
                case "InfrontYN": return 66;
                case "Equipment3": return 67;
                case "Equipment4": return 68;
                case "Equipment5": return 69;
                case "Equipment6": return 70;
                case "OnAirYN": return 71;
                case "InOutOfVehicleYN": return 72;
                case "MobileConnectedYN": return 73;
                case "UnassignedPanicYN": return 74;
                case "HomeJur": return 75;
                case "HomeStation": return 76;
                case "HomeSlot": return 77;
                case "SubDivision": return 78;
                case "IStreetPreDir": return 79;
                case "IStreetPostDir": return 80;
                case "StreetPreDir": return 81;
                case "StreetPostDir": return 82;
                case "OnSceneDate": return 83;
                case "OnSceneTime": return 84;
                case "OnSceneSec": return 85;
                case "HourMeter": return 86;
                case "Filler": return 87;
                default: return -1;
            }
        }

        /// <summary>
        /// Column where each field starts. Each entry equals the previous start plus the previous
        /// length. Example: Division starts at 0 + 7 = 7, and Filler starts at 751 and ends at 754,
        /// which equals tFixedRecLen. tRecBuffer does not read this table, so when a length
        /// changes, every later start here must be updated by hand. Unknown numbers return 0, the
        /// same start as field 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 9;
                case 3: return 10;
                case 4: return 17;
                case 5: return 24;
                case 6: return 31;
                case 7: return 38;
                case 8: return 45;
                case 9: return 52;
                case 10: return 53;
                case 11: return 54;
                case 12: return 58;
                case 13: return 59;
                case 14: return 60;
                case 15: return 61;
                case 16: return 64;
                case 17: return 70;
                case 18: return 71;
                case 19: return 73;
                case 20: return 88;
                case 21: return 90;
                case 22: return 98;
                case 23: return 102;
                case 24: return 104;
                case 25: return 107;
                case 26: return 110;
                case 27: return 113;
                case 28: return 114;
                case 29: return 115;
                case 30: return 116;
                case 31: return 124;
                case 32: return 132;
                case 33: return 232;
                case 34: return 240;
                case 35: return 244;
                case 36: return 246;
                case 37: return 253;
                case 38: return 261;
                case 39: return 265;
                case 40: return 272;
                case 41: return 280;
                case 42: return 285;
                case 43: return 305;
                case 44: return 325;
                case 45: return 345;
                case 46: return 346;
                case 47: return 349;
                case 48: return 355;
                case 49: return 380;
                case 50: return 384;
                case 51: return 389;
                case 52: return 395;
                case 53: return 420;
                case 54: return 424;
                case 55: return 429;
                case 56: return 474;
                case 57: return 484;
                case 58: return 490;
                case 59: return 496;
                case 60: return 502;
                case 61: return 602;
                case 62: return 603;
                case 63: return 611;
                case 64: return 615;
                case 65: return 617;
                case 66: return 624;
                case 67: return 625;
                case 68: return 645;
                case 69: return 665;
                case 70: return 685;
                case 71: return 705;
                case 72: return 706;
                case 73: return 707;
                case 74: return 708;
                case 75: return 709;
                case 76: return 712;
                case 77: return 718;
                case 78: return 719;
                case 79: return 721;
                case 80: return 723;
                case 81: return 725;
                case 82: return 727;
                case 83: return 729;
                case 84: return 737;
                case 85: return 741;
                case 86: return 743;
                case 87: return 751;
                default: return 0;
            }
        }

        /// <summary>
        /// Slot widths in index order. They must match the cut-off limit in each property setter
        /// and add up to 754. Unknown numbers return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 2;
                case 2: return 1;
                case 3: return 7;
                case 4: return 7;
                case 5: return 7;
                case 6: return 7;
                case 7: return 7;
                case 8: return 7;
                case 9: return 1;
                case 10: return 1;
                case 11: return 4;
                case 12: return 1;
                case 13: return 1;
                case 14: return 1;
                case 15: return 3;
                case 16: return 6;
                case 17: return 1;
                case 18: return 2;
                case 19: return 15;
                case 20: return 2;
                case 21: return 8;
                case 22: return 4;
                case 23: return 2;
                case 24: return 3;
                case 25: return 3;
                case 26: return 3;
                case 27: return 1;
                case 28: return 1;
                case 29: return 1;
                case 30: return 8;
                case 31: return 8;
                case 32: return 100;
                case 33: return 8;
                case 34: return 4;
                case 35: return 2;
                case 36: return 7;
                case 37: return 8;
                case 38: return 4;
                case 39: return 7;
                case 40: return 8;
                case 41: return 5;
                case 42: return 20;
                case 43: return 20;
                case 44: return 20;
                case 45: return 1;
                case 46: return 3;
                case 47: return 6;
                case 48: return 25;
                case 49: return 4;
                case 50: return 5;
                case 51: return 6;
                case 52: return 25;
                case 53: return 4;
                case 54: return 5;
                case 55: return 45;
                case 56: return 10;
                case 57: return 6;
                case 58: return 6;
                case 59: return 6;
                case 60: return 100;
                case 61: return 1;
                case 62: return 8;
                case 63: return 4;
                case 64: return 2;
                case 65: return 7;
                case 66: return 1;
                case 67: return 20;
                case 68: return 20;
                case 69: return 20;
                case 70: return 20;
                case 71: return 1;
                case 72: return 1;
                case 73: return 1;
                case 74: return 1;
                case 75: return 3;
                case 76: return 6;
                case 77: return 1;
                case 78: return 2;
                case 79: return 2;
                case 80: return 2;
                case 81: return 2;
                case 82: return 2;
                case 83: return 8;
                case 84: return 4;
                case 85: return 2;
                case 86: return 8;
                case 87: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value unchanged. It is full width when trimming is off, possibly
        /// shorter when trimming is on, and "" for a field not assigned since construction.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.UnitCode;
                case 1: return this.Division;
                case 2: return this.ShiftCode;
                case 3: return this.ID1;
                case 4: return this.ID2;
                case 5: return this.ID3;
                case 6: return this.ID4;
                case 7: return this.ID5;
                case 8: return this.ID6;
                case 9: return this.MadeUnavailableYN;
                case 10: return this.AssignedByMoveupYN;
                case 11: return this.NOTUSED;
                case 12: return this.CurrentUnitStatus;
                case 13: return this.ApparatusType;
                case 14: return this.AltApparatusType;
                case 15: return this.Jurisdiction;
                case 16: return this.Station;
                case 17: return this.StationSlot;
                case 18: return this.DutyCode;
                case 19: return this.ONCALLNUM;
                case 20: return this.OnCallSeq;
                case 21: return this.SinceorCheckedDate;
                case 22: return this.SinceorCheckedTime;
                case 23: return this.SinceorCheckedSec;
                case 24: return this.MINTOWARN;
                case 25: return this.Troop;
                case 26: return this.Barracks;
                case 27: return this.RadioModemYN;
                case 28: return this.UnassignOnClearYN;
                case 29: return this.PanicSounded;
                case 30: return this.PanicDate;
                case 31: return this.PanicTime;
                case 32: return this.Comments;
                case 33: return this.CreatedDate;
                case 34: return this.CreatedTime;
                case 35: return this.CreatedSec;
                case 36: return this.CreatedID;
                case 37: return this.ModifiedDate;
                case 38: return this.ModifiedTime;
                case 39: return this.ModifiedID;
                case 40: return this.Odometer;
                case 41: return this.GasPumped;
                case 42: return this.Casenum;
                case 43: return this.Equipment1;
                case 44: return this.Equipment2;
                case 45: return this.AltLocationSetYN;
                case 46: return this.CurJurisdiction;
                case 47: return this.StreetNum;
                case 48: return this.StreetName;
                case 49: return this.StreetSuf;
                case 50: return this.StreetApt;
                case 51: return this.IStreetNum;
                case 52: return this.iStreetName;
                case 53: return this.iStreetSuf;
                case 54: return this.IStreetApt;
                case 55: return this.CurLocation;
                case 56: return this.Sitenum;
                case 57: return this.District;
                case 58: return this.Zone;
                case 59: return this.SRA;
                case 60: return this.CurComments;
                case 61: return this.ChaseType;
                case 62: return this.LocCreateDate;
                case 63: return this.LocCreateTime;
                case 64: return this.LocCreateSec;
                case 65: return this.LocCreateID;
                case 66: return this.InfrontYN;
                case 67: return this.Equipment3;
                case 68: return this.Equipment4;
                case 69: return this.Equipment5;
                case 70: return this.Equipment6;
                case 71: return this.OnAirYN;
                case 72: return this.InOutOfVehicleYN;
                case 73: return this.MobileConnectedYN;
                case 74: return this.UnassignedPanicYN;
                case 75: return this.HomeJur;
                case 76: return this.HomeStation;
                case 77: return this.HomeSlot;
                case 78: return this.SubDivision;
                case 79: return this.IStreetPreDir;
                case 80: return this.IStreetPostDir;
                case 81: return this.StreetPreDir;
                case 82: return this.StreetPostDir;
                case 83: return this.OnSceneDate;
                case 84: return this.OnSceneTime;
                case 85: return this.OnSceneSec;
                case 86: return this.HourMeter;
                case 87: return this.Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setter, so the value is cut, trimmed or padded there, and null
        /// throws there. Unknown numbers are ignored without error.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.UnitCode = fieldValue;
                    break;
                case 1:
                    this.Division = fieldValue;
                    break;
                case 2:
                    this.ShiftCode = fieldValue;
                    break;
                case 3:
                    this.ID1 = fieldValue;
                    break;
                case 4:
                    this.ID2 = fieldValue;
                    break;
                case 5:
                    this.ID3 = fieldValue;
                    break;
                case 6:
                    this.ID4 = fieldValue;
                    break;
                case 7:
                    this.ID5 = fieldValue;
                    break;
                case 8:
                    this.ID6 = fieldValue;
                    break;
                case 9:
                    this.MadeUnavailableYN = fieldValue;
                    break;
                case 10:
                    this.AssignedByMoveupYN = fieldValue;
                    break;
                case 11:
                    this.NOTUSED = fieldValue;
                    break;
                case 12:
                    this.CurrentUnitStatus = fieldValue;
                    break;
                case 13:
                    this.ApparatusType = fieldValue;
                    break;
                case 14:
                    this.AltApparatusType = fieldValue;
                    break;
                case 15:
                    this.Jurisdiction = fieldValue;
                    break;
                case 16:
                    this.Station = fieldValue;
                    break;
                case 17:
                    this.StationSlot = fieldValue;
                    break;
                case 18:
                    this.DutyCode = fieldValue;
                    break;
                case 19:
                    this.ONCALLNUM = fieldValue;
                    break;
                case 20:
                    this.OnCallSeq = fieldValue;
                    break;
                case 21:
                    this.SinceorCheckedDate = fieldValue;
                    break;
                case 22:
                    this.SinceorCheckedTime = fieldValue;
                    break;
                case 23:
                    this.SinceorCheckedSec = fieldValue;
                    break;
                case 24:
                    this.MINTOWARN = fieldValue;
                    break;
                case 25:
                    this.Troop = fieldValue;
                    break;
                case 26:
                    this.Barracks = fieldValue;
                    break;
                case 27:
                    this.RadioModemYN = fieldValue;
                    break;
                case 28:
                    this.UnassignOnClearYN = fieldValue;
                    break;
                case 29:
                    this.PanicSounded = fieldValue;
                    break;
                case 30:
                    this.PanicDate = fieldValue;
                    break;
                case 31:
                    this.PanicTime = fieldValue;
                    break;
                case 32:
                    this.Comments = fieldValue;
                    break;
                case 33:
                    this.CreatedDate = fieldValue;
                    break;
                case 34:
                    this.CreatedTime = fieldValue;
                    break;
                case 35:
                    this.CreatedSec = fieldValue;
                    break;
                case 36:
                    this.CreatedID = fieldValue;
                    break;
                case 37:
                    this.ModifiedDate = fieldValue;
                    break;
                case 38:
                    this.ModifiedTime = fieldValue;
                    break;
                case 39:
                    this.ModifiedID = fieldValue;
                    break;
                case 40:
                    this.Odometer = fieldValue;
                    break;
                case 41:
                    this.GasPumped = fieldValue;
                    break;
                case 42:
                    this.Casenum = fieldValue;
                    break;
                case 43:
                    this.Equipment1 = fieldValue;
                    break;
                case 44:
                    this.Equipment2 = fieldValue;
                    break;
                case 45:
                    this.AltLocationSetYN = fieldValue;
                    break;
                case 46:
                    this.CurJurisdiction = fieldValue;
                    break;
                case 47:
                    this.StreetNum = fieldValue;
                    break;
                case 48:
                    this.StreetName = fieldValue;
                    break;
                case 49:
                    this.StreetSuf = fieldValue;
                    break;
                case 50:
                    this.StreetApt = fieldValue;
                    break;
                case 51:
                    this.IStreetNum = fieldValue;
                    break;
                case 52:
                    this.iStreetName = fieldValue;
                    break;
                case 53:
                    this.iStreetSuf = fieldValue;
                    break;
                case 54:
                    this.IStreetApt = fieldValue;
                    break;
                case 55:
                    this.CurLocation = fieldValue;
                    break;
                case 56:
                    this.Sitenum = fieldValue;
                    break;
                case 57:
                    this.District = fieldValue;
                    break;
                case 58:
                    this.Zone = fieldValue;
                    break;
                case 59:
                    this.SRA = fieldValue;
                    break;
                case 60:
                    this.CurComments = fieldValue;
                    break;
                case 61:
                    this.ChaseType = fieldValue;
                    break;
                case 62:
                    this.LocCreateDate = fieldValue;
                    break;
                case 63:
                    this.LocCreateTime = fieldValue;
                    break;
                case 64:
                    this.LocCreateSec = fieldValue;
                    break;
                case 65:
                    this.LocCreateID = fieldValue;
                    break;
                case 66:
                    this.InfrontYN = fieldValue;
                    break;
                case 67:
                    this.Equipment3 = fieldValue;
                    break;
                case 68:
                    this.Equipment4 = fieldValue;
                    break;
                case 69:
                    this.Equipment5 = fieldValue;
                    break;
                case 70:
                    this.Equipment6 = fieldValue;
                    break;
                case 71:
                    this.OnAirYN = fieldValue;
                    break;
                case 72:
                    this.InOutOfVehicleYN = fieldValue;
                    break;
                case 73:
                    this.MobileConnectedYN = fieldValue;
                    break;
                case 74:
                    this.UnassignedPanicYN = fieldValue;
                    break;
                case 75:
                    this.HomeJur = fieldValue;
                    break;
                case 76:
                    this.HomeStation = fieldValue;
                    break;
                case 77:
                    this.HomeSlot = fieldValue;
                    break;
                case 78:
                    this.SubDivision = fieldValue;
                    break;
                case 79:
                    this.IStreetPreDir = fieldValue;
                    break;
                case 80:
                    this.IStreetPostDir = fieldValue;
                    break;
                case 81:
                    this.StreetPreDir = fieldValue;
                    break;
                case 82:
                    this.StreetPostDir = fieldValue;
                    break;
                case 83:
                    this.OnSceneDate = fieldValue;
                    break;
                case 84:
                    this.OnSceneTime = fieldValue;
                    break;
                case 85:
                    this.OnSceneSec = fieldValue;
                    break;
                case 86:
                    this.HourMeter = fieldValue;
                    break;
                case 87:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Goes through each setter, so with trimming off every field ends up as spaces of its full
        /// width rather than "".
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Replaces every field of this record with the values from sourceRecObj. Exceptions raised
        /// during the copy are caught here and leave the record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only; namespace and assembly are not
                    // compared. A null source, a different name, or any exception during the copy
                    // clears this record instead of throwing.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy passes through the source's fixed-width text. Values are
                        // therefore padded or trimmed by this instance's AutoTrimFields, not the
                        // source's. The property is looked up on this instance's type and then
                        // read from the source object.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty line leaves every field empty, or full-width spaces
                        // when trimming is off.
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

        #region ------------------------- Private Helper Events -------------------------

        /// <summary>
        /// Only called with values no longer than fieldLength, so the padded result is exactly
        /// fieldLength wide. Trim removes whitespace at both ends, so leading spaces are lost for
        /// good. Example with trimming on: " 12 " in a 6-wide field is stored as "12", and
        /// tRecBuffer writes it as "12    ".
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();    //no padding right         
            }
            else
            {
                // An empty value with trimming off becomes fieldLength spaces. A cleared field
                // then reads back as blanks, not "".
                return fieldValue.PadRight(fieldLength);             
            }
        }

        /// <summary>
        /// These three fields are per-instance scratch state, meant for one build or one split at a
        /// time. If two threads read or assign tRecBuffer on the same instance at once, each call
        /// can overwrite the other's cursor and buffer.
        /// </summary>
        string _recordToSplit;
        Int16 _nextStartField;
        string _recordToBuild;
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                // Pads to the given width but never shortens a longer value.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // A zero or negative width appends the value unchanged.
                _recordToBuild = _recordToBuild + field;
            }
        }

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;		// because CHARINDEX starts at 1
        }
        string GetField(Int16 fieldLength)
        {
            string thisField = string.Empty;
            try
            {
                // A cursor of -1 means the line is used up or an earlier read failed. Every later
                // call returns an empty string without touching the line.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the slot runs past the end of the line, and the
                        // catch below turns that into an empty field. Example: with a
                        // 100-character line, field 21 (columns 90 to 97) is read. Field 22 needs
                        // columns 98 to 101 and fails, so fields 22 to 87 all come back empty.
                        thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // The cursor is 1-based, so once the last character is used it stands at
                        // Length + 1 and reading stops. Example: after Filler on a 754-character
                        // line the cursor reaches 755 and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // In a text-delimited file the last field has no terminator. 
                        thisField = _recordToSplit.Substring(_nextStartField - 1);
                        // A non-positive length takes the rest of the line and ends the split.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure here, including a null line, ends the split. This field and every
                // later field of the same split come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return thisField;
        }

        /// <summary>
        /// smallestLength is only a minimum. A shorter buffer is padded to it, and a longer one is
        /// returned whole. A zero or negative value returns the buffer unchanged.
        /// </summary>
        string GetRecord(Int16 smallestLength)
        {
            string entireRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is already exactly smallestLength long, so this
                    // Substring removes nothing.
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }

            return entireRecord;
        }
        #endregion

    }
}
