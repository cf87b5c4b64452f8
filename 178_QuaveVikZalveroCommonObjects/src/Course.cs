/*
 * Holds one course record as named string fields and converts it to and from a fixed-width text
 * line. Each of the 26 fixed fields has a width. Its setter cuts longer input to that width and
 * either pads shorter input with spaces or, when AutoTrimFields is on, trims it. The tRecBuffer
 * getter joins the fields in index order, each padded to its width, into 1878 characters and
 * appends VarPortion unchanged. The tRecBuffer setter reads the same widths back through a cursor
 * kept in private fields and gives everything after column 1878 to VarPortion. The number-keyed
 * tables let the buffer code, tClone and outside callers walk fields by index instead of by
 * property.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A record with 27 fields numbered 0 to 26. Every tField* table and
    /// tGetFieldValue/tSetFieldValue must agree on that numbering, because tRecBuffer reads and
    /// writes fields purely by index.
    /// </summary>
    [Serializable]
    public class Course : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 1878 is where VariableLength ends (start 378 plus width 1500), so it is the total width
        /// of fields 0 to 25 and the offset where VarPortion begins.
        /// </summary>
        short _fixedRecordLength = 1878;

        /// <summary>
        /// Changing the flag re-parses the current record so that every stored field is reformatted
        /// under the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Serializes with the old values and parses them back, so each field passes
                // through its setter again. For example, turning trimming on turns a stored Title
                // padded to 30 characters into its trimmed text. The flag must be assigned first,
                // or the round trip would apply the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// 27, counting VarPortion. The buffer loops run 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string: 1878 fixed characters, followed by whatever VarPortion
        /// holds.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                _ = String.Empty;
                // Resets _recordToBuild. Without this, each read would append to the previous
                // result.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only widens, but the setters never store more than the field
                        // width, so each fixed field adds exactly tFieldLength characters. With
                        // trimming on, a Title of "Intro" contributes "Intro" plus 25 spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as is, with no padding or limit, so the result
                        // can run past 1878.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The fixed part already reaches 1878, so GetRecord only pads a shorter string. A
                // longer one keeps its VarPortion tail.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the read cursor at the first character of the incoming string. A null
                // string makes GetField fail and be caught, so all fields receive empty text.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next tFieldLength characters in index order. If the string
                        // ends partway through a field, that field and every later one get empty
                        // text, not a partial value. For example, with a 100-character string,
                        // Address1 (offset 86, width 40) and everything after it become empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Passing -1 takes everything left after offset 1878. If the string is
                        // exactly 1878 long, the cursor is already exhausted and VarPortion
                        // becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every fixed-width setter below follows this pattern. A value longer than the width is
        /// cut to it without trimming, even when AutoTrimFields is on. A shorter or equal value
        /// goes through GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string CourseDate
        {
            get { return _courseDate; }
            set
            {
                if (value.Length > 8)
                {
                    _courseDate = value.Substring(0, 8);
                }
                else
                {
                    _courseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string EventNumber
        {
            get { return _eventNumber; }
            set
            {
                // Example: "7 X" is cut to "7 ", keeping the trailing space regardless of
                // AutoTrimFields, while "7" becomes "7 " when padding or "7" when trimming.
                if (value.Length > 2)
                {
                    _eventNumber = value.Substring(0, 2);
                }
                else
                {
                    _eventNumber = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Category
        {
            get { return _category; }
            set
            {
                if (value.Length > 2)
                {
                    _category = value.Substring(0, 2);
                }
                else
                {
                    _category = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (value.Length > 30)
                {
                    _title = value.Substring(0, 30);
                }
                else
                {
                    _title = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string Time
        {
            get { return _time; }
            set
            {
                if (value.Length > 4)
                {
                    _time = value.Substring(0, 4);
                }
                else
                {
                    _time = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Place
        {
            get { return _place; }
            set
            {
                if (value.Length > 40)
                {
                    _place = value.Substring(0, 40);
                }
                else
                {
                    _place = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string Address1
        {
            get { return _address1; }
            set
            {
                if (value.Length > 40)
                {
                    _address1 = value.Substring(0, 40);
                }
                else
                {
                    _address1 = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string Address2
        {
            get { return _address2; }
            set
            {
                if (value.Length > 40)
                {
                    _address2 = value.Substring(0, 40);
                }
                else
                {
                    _address2 = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string Agency
        {
            get { return _agency; }
            set
            {
                if (value.Length > 60)
                {
                    _agency = value.Substring(0, 60);
                }
                else
                {
                    _agency = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string Instructor
        {
            get { return _instructor; }
            set
            {
                if (value.Length > 40)
                {
                    _instructor = value.Substring(0, 40);
                }
                else
                {
                    _instructor = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string DayPhone
        {
            get { return _dayPhone; }
            set
            {
                if (value.Length > 14)
                {
                    _dayPhone = value.Substring(0, 14);
                }
                else
                {
                    _dayPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string NightPhone
        {
            get { return _nightPhone; }
            set
            {
                if (value.Length > 14)
                {
                    _nightPhone = value.Substring(0, 14);
                }
                else
                {
                    _nightPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string CertificatesYN
        {
            get { return _certificatesYN; }
            set
            {
                // With width 1, any longer input keeps only its first character.
                if (value.Length > 1)
                {
                    _certificatesYN = value.Substring(0, 1);
                }
                else
                {
                    _certificatesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string NumCredits
        {
            get { return _numCredits; }
            set
            {
                if (value.Length > 5)
                {
                    _numCredits = value.Substring(0, 5);
                }
                else
                {
                    _numCredits = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string RefresherDate
        {
            get { return _refresherDate; }
            set
            {
                if (value.Length > 8)
                {
                    _refresherDate = value.Substring(0, 8);
                }
                else
                {
                    _refresherDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string StateNumber
        {
            get { return _stateNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _stateNumber = value.Substring(0, 10);
                }
                else
                {
                    _stateNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string SubCategory
        {
            get { return _subCategory; }
            set
            {
                if (value.Length > 3)
                {
                    _subCategory = value.Substring(0, 3);
                }
                else
                {
                    _subCategory = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string CourseHours
        {
            get { return _courseHours; }
            set
            {
                if (value.Length > 7)
                {
                    _courseHours = value.Substring(0, 7);
                }
                else
                {
                    _courseHours = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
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
            get { return _createdTime; }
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
            get { return _createdID; }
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
            get { return _modifiedDate; }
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
            get { return _modifiedTime; }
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
            get { return _modifiedID; }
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

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 12)
                {
                    _filler = value.Substring(0, 12);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 12);
                }
            }
        }

        public string VariableLength
        {
            get { return _variableLength; }
            set
            {
                // The widest fixed field. Input over 1500 characters loses the excess, and it does
                // not spill into VarPortion.
                if (value.Length > 1500)
                {
                    _variableLength = value.Substring(0, 1500);
                }
                else
                {
                    _variableLength = GetAutoTrimmedField(value, 1500);
                }
            }
        }

        /// <summary>
        /// The only field with no width handling. Whatever is assigned, including a value from
        /// parsing, is stored and later serialized unchanged.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Must match the number of cases in the field tables, or the buffer loops would skip or
        /// overrun fields.
        /// </summary>
        private int _fieldCount = 27;
        /// <summary>
        /// All field values start empty. Until a setter runs, they are not padded to width, but the
        /// tRecBuffer getter pads them anyway.
        /// </summary>
        private string _courseDate = string.Empty;
        private string _eventNumber = string.Empty;
        private string _category = string.Empty;
        private string _title = string.Empty;
        private string _time = string.Empty;
        private string _place = string.Empty;
        private string _address1 = string.Empty;
        private string _address2 = string.Empty;
        private string _agency = string.Empty;
        private string _instructor = string.Empty;
        private string _dayPhone = string.Empty;
        private string _nightPhone = string.Empty;
        private string _certificatesYN = string.Empty;
        private string _numCredits = string.Empty;
        private string _refresherDate = string.Empty;
        private string _stateNumber = string.Empty;
        private string _subCategory = string.Empty;
        private string _courseHours = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        private string _variableLength = string.Empty;
        private string _varPortion = string.Empty;

        public Course()
        {
        }

        /// <summary>
        /// Dispose(bool) only sets a flag, so there is nothing to release. SuppressFinalize is
        /// harmless here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls leave the flag set and do nothing else.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (! _disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name. An index outside 0 to 26 returns empty text.
        /// tRecBuffer compares these names with "VarPortion" to pick the unbounded branch.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CourseDate";
                case 1:
                    return "EventNumber";
                case 2:
                    return "Category";
                case 3:
                    return "Title";
                case 4:
                    return "Time";
                case 5:
                    return "Place";
                case 6:
                    return "Address1";
                case 7:
                    return "Address2";
                case 8:
                    return "Agency";
                case 9:
                    return "Instructor";
                case 10:
                    return "DayPhone";
                case 11:
                    return "NightPhone";
                case 12:
                    return "CertificatesYN";
                case 13:
                    return "NumCredits";
                case 14:
                    return "RefresherDate";
                case 15:
                    return "StateNumber";
                case 16:
                    return "SubCategory";
                case 17:
                    return "CourseHours";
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
                case 25:
                    return "VariableLength";
                case 26:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourseDate":
                    return 0;
                case "EventNumber":
                    return 1;
                case "Category":
                    return 2;
                case "Title":
                    return 3;
                case "Time":
                    return 4;
                case "Place":
                    return 5;
                case "Address1":
                    return 6;
                case "Address2":
                    return 7;
                case "Agency":
                    return 8;
                case "Instructor":
                    return 9;
                case "DayPhone":
                    return 10;
                case "NightPhone":
                    return 11;
                case "CertificatesYN":
                    return 12;
                case "NumCredits":
                    return 13;
                case "RefresherDate":
                    return 14;
                case "StateNumber":
                    return 15;
                case "SubCategory":
                    return 16;
                case "CourseHours":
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
                case "VariableLength":
                    return 25;
                case "VarPortion":
                    return 26;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets into tRecBuffer. Each is the previous start plus the previous width;
        /// for example, Title starts at 12 = Category's 10 + 2. An unknown index returns 0, the
        /// same as field 0. The buffer code does not read this table; it walks widths in order
        /// instead.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 10;
                case 3:
                    return 12;
                case 4:
                    return 42;
                case 5:
                    return 46;
                case 6:
                    return 86;
                case 7:
                    return 126;
                case 8:
                    return 166;
                case 9:
                    return 226;
                case 10:
                    return 266;
                case 11:
                    return 280;
                case 12:
                    return 294;
                case 13:
                    return 295;
                case 14:
                    return 300;
                case 15:
                    return 308;
                case 16:
                    return 318;
                case 17:
                    return 321;
                case 18:
                    return 328;
                case 19:
                    return 336;
                case 20:
                    return 340;
                case 21:
                    return 347;
                case 22:
                    return 355;
                case 23:
                    return 359;
                case 24:
                    return 366;
                case 25:
                    return 378;
                case 26:
                    // VarPortion begins right after the 1878 fixed characters, matching
                    // _fixedRecordLength.
                    return 1878;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field widths in characters. They must match the setters' limits, because tRecBuffer pads
        /// to these values while the setters truncate to their own. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 2;
                case 2:
                    return 2;
                case 3:
                    return 30;
                case 4:
                    return 4;
                case 5:
                    return 40;
                case 6:
                    return 40;
                case 7:
                    return 40;
                case 8:
                    return 60;
                case 9:
                    return 40;
                case 10:
                    return 14;
                case 11:
                    return 14;
                case 12:
                    return 1;
                case 13:
                    return 5;
                case 14:
                    return 8;
                case 15:
                    return 10;
                case 16:
                    return 3;
                case 17:
                    return 7;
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
                    return 12;
                case 25:
                    return 1500;
                case 26:
                    // The tRecBuffer code does not use this width for VarPortion; parsing passes
                    // -1 and takes the rest of the string instead.
                    return 14506;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored property value by index, as the setter left it (padded or trimmed).
        /// Unknown indexes yield empty text.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CourseDate;
                case 1:
                    return EventNumber;
                case 2:
                    return Category;
                case 3:
                    return Title;
                case 4:
                    return Time;
                case 5:
                    return Place;
                case 6:
                    return Address1;
                case 7:
                    return Address2;
                case 8:
                    return Agency;
                case 9:
                    return Instructor;
                case 10:
                    return DayPhone;
                case 11:
                    return NightPhone;
                case 12:
                    return CertificatesYN;
                case 13:
                    return NumCredits;
                case 14:
                    return RefresherDate;
                case 15:
                    return StateNumber;
                case 16:
                    return SubCategory;
                case 17:
                    return CourseHours;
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
                case 25:
                    return VariableLength;
                case 26:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public properties, so parsed values get the same truncation, padding
        /// or trimming as direct assignments. An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CourseDate = fieldValue;
                    break;
                case 1:
                    EventNumber = fieldValue;
                    break;
                case 2:
                    Category = fieldValue;
                    break;
                case 3:
                    Title = fieldValue;
                    break;
                case 4:
                    Time = fieldValue;
                    break;
                case 5:
                    Place = fieldValue;
                    break;
                case 6:
                    Address1 = fieldValue;
                    break;
                case 7:
                    Address2 = fieldValue;
                    break;
                case 8:
                    Agency = fieldValue;
                    break;
                case 9:
                    Instructor = fieldValue;
                    break;
                case 10:
                    DayPhone = fieldValue;
                    break;
                case 11:
                    NightPhone = fieldValue;
                    break;
                case 12:
                    CertificatesYN = fieldValue;
                    break;
                case 13:
                    NumCredits = fieldValue;
                    break;
                case 14:
                    RefresherDate = fieldValue;
                    break;
                case 15:
                    StateNumber = fieldValue;
                    break;
                case 16:
                    SubCategory = fieldValue;
                    break;
                case 17:
                    CourseHours = fieldValue;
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
                case 25:
                    VariableLength = fieldValue;
                    break;
                case 26:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty text, so with trimming off each fixed field becomes spaces of
        /// its width and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            // The loop also reaches index tFieldCount (27), which matches no case in
            // tSetFieldValue and changes nothing.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by serializing it and parsing the result into this one, so this
        /// instance's AutoTrimFields decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared. An object of another type with the same
                    // name reaches the reflective read, which throws on a type mismatch and lands
                    // in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's tRecBuffer through this type's property metadata.
                        // This works because the source has already been checked to be the same
                        // kind of record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A different kind of object clears this record instead of copying
                        // anything.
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
                // Parsing empty text cannot throw, because GetField catches its own errors, so
                // this fallback always leaves the record cleared.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only when the value fits the width. With trimming on, it strips leading and
        /// trailing white space, so the result can be shorter than the width. With trimming off, it
        /// pads to exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Parsing state shared by PrepGetField and GetField: the string being read and the 1-based
        /// position of the next field, or -1 once the string is exhausted.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Output accumulator shared by PrepAddToRecord, AddToRecord and GetRecord. It is valid
        /// only within one tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field before appending. tRecBuffer passes -1 because it
        /// pads the fixed fields itself and wants VarPortion appended untouched.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts 1 when calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the remainder when fieldLength is not
        /// positive, and advances the cursor. Once the cursor is -1, every later call returns empty
        /// text.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain or the string is
                        // null. The catch below turns that into empty text.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Example: an 1878-character record leaves the cursor at 1879 after
                        // VariableLength, which is past the end, so it becomes -1 and VarPortion
                        // reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, then marks the string as
                        // fully consumed.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stops all further reads, so no later field can pick up misaligned text after a
                // failed one.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads the built record up to smallestLength if it is shorter and returns it unchanged
        /// otherwise, so content beyond that length is kept.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 10-character build with smallestLength 1878 becomes those 10
                    // characters followed by 1868 spaces. The Substring leaves the padded length
                    // unchanged.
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
