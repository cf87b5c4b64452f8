/*
 * Holds one fixed-width 243-character record as 21 string properties and converts between the two
 * forms through tRecBuffer. Each property setter cuts a longer value to its field width. Otherwise
 * it trims the value or right-pads it to the width, depending on AutoTrimFields. The tFunctions
 * region maps an index from 0 to 20 to a name, width, start offset, getter and setter, so the
 * buffer code and callers can walk the fields in order. Reading tRecBuffer pads every field and
 * joins them through the build helpers. Assigning it splits the string left to right with a cursor
 * and passes each slice through the matching setter.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// DAL Object for Submit Checker Message SubmitAMS
    /// </summary>
    [Serializable]
    public class SubmitAMS : IZalveroCommonObject, IDisposable
    {
        /// <summary>
        /// Switches every stored field between trimmed and width-padded form; the stored values are
        /// converted as soon as the flag changes, not only on later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer builds the record from the current values, and assigning it
                // back reruns every field setter, which now reads the new flag. For example,
                // turning trimming on turns a padded Troop of "AB " into "AB". This line must come
                // after the flag is updated, or the old mode would be reapplied.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// The buffer loops walk indexes 0 to tFieldCount - 1, so this must equal the 21 cases
        /// handled by the tFunctions switches.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        /// <summary>
        /// The minimum length of the string the tRecBuffer getter returns; shorter builds are
        /// padded up to it.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Converts between the properties and one flat string whose fields follow each other in
        /// index order with no separators.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the scratch string left over from the previous read, so each read starts
                // from an empty record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // tFieldName here never returns "VarPortion", so every field takes this padded
                    // branch and the else branch is not reached.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens, so a value already at its width is appended
                        // unchanged. Passing -1 makes AddToRecord append the text as given, since
                        // the padding is done here. Each field therefore adds exactly its width to
                        // the record.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // A fresh object whose fields are still empty strings yields 243 spaces, because
                // each field is padded to its width before joining.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the parse cursor at the start of the incoming string. GetField then
                // consumes fields strictly in index order, so the loop order is what lines slices
                // up with the widths.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so it is kept padded or
                        // trimmed according to AutoTrimFields. Once the input runs out, GetField
                        // returns empty strings. For example, a 50-character input fills fields 0
                        // to 4 and leaves fields 5 to 20 empty (padded to width unless trimming).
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
        /// 243 is the sum of all 21 widths: the last field starts at 143 and is 100 wide, so 143 +
        /// 100 = 243.
        /// </summary>
        private short _fixedRecordLength = 243;
        /// <summary>
        /// Counts indexes 0 to 20; adding a field means adding a case to every tFunctions switch
        /// and changing this count and the record length.
        /// </summary>
        private int _fieldCount = 21;
        /// <summary>
        /// False by default, so setters pad values to their field width until AutoTrimFields is set
        /// to true.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Set by Dispose so that repeat calls return early.
        /// </summary>
        private bool _disposed;

        public SubmitAMS() { }

        /// <summary>
        /// The string being split by the tRecBuffer setter; PrepGetField sets it and GetField reads
        /// from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read position into _recordToSplit. Any value of 0 or below means the input is
        /// used up, and GetField then returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record during a tRecBuffer read; PrepAddToRecord resets it and GetRecord
        /// returns it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Marks the instance disposed and suppresses finalization; no field values are cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeat calls end here, so Dispose can be called any number of times.
            if (_disposed)
            {
                //already disposed
                return;
            }

            _disposed = true;
        }


        #region properties

        /// <summary>
        /// Starts as an empty string rather than padded, so the getter returns "" until a setter
        /// runs; tRecBuffer still pads it to 32 when building.
        /// </summary>
        private string _submissionID = string.Empty;
        /// <summary>
        /// UTC global submission ID
        /// </summary>
        public string SubmissionID
        {
            get { return _submissionID; }
            set
            {
                // A value longer than 32 is cut to its first 32 characters and stored without
                // trimming, even in trim mode. A null value throws NullReferenceException at this
                // length check. Every field setter below follows this pattern with its own width.
                if (value.Length > 32)
                {
                    _submissionID = value.Substring(0, 32);
                    return;
                }

                // A value of 32 or fewer characters goes through GetAutoTrimmedField. For example,
                // "AB " becomes "AB" with trimming on, or "AB" followed by 30 spaces with it off.
                _submissionID = GetAutoTrimmedField(value, 32);
            }
        }
        private string _submissionType = string.Empty;
        /// <summary>
        /// UTC submission type
        /// </summary>
        public string SubmissionType
        {
            get { return _submissionType; }
            set
            {
                // Width 4 matches tFieldLength(1), which covers record offsets 32 to 35; for
                // example, "ABCDE" is stored as "ABCD".
                if (value.Length > 4)
                {
                    _submissionType = value.Substring(0, 4);
                    return;
                }

                _submissionType = GetAutoTrimmedField(value, 4);
            }
        }
        private string _submissionDate = string.Empty;
        /// <summary>
        /// UTC submission date, CCYYMMDD
        /// </summary>
        public string SubmissionDate
        {
            get { return _submissionDate; }
            set
            {
                // Width 8 covers offsets 36 to 43; the setter only limits length and does not
                // check the characters.
                if (value.Length > 8)
                {
                    _submissionDate = value.Substring(0, 8);
                    return;
                }

                _submissionDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _submissionTime = string.Empty;
        /// <summary>
        /// UTC submission time, HHMM
        /// </summary>
        public string SubmissionTime
        {
            get { return _submissionTime; }
            set
            {
                // Width 4 covers offsets 44 to 47; for example, "123456" keeps "1234".
                if (value.Length > 4)
                {
                    _submissionTime = value.Substring(0, 4);
                    return;
                }

                _submissionTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _submissionSec = string.Empty;
        /// <summary>
        /// UTC submission seconds, SS
        /// </summary>
        public string SubmissionSec
        {
            get { return _submissionSec; }
            set
            {
                // Width 2 covers offsets 48 and 49.
                if (value.Length > 2)
                {
                    _submissionSec = value.Substring(0, 2);
                    return;
                }

                _submissionSec = GetAutoTrimmedField(value, 2);
            }
        }
        private string _transactionType = string.Empty;

        /// <summary>
        /// TransactionType.Insert, Update, Delete or Cancel
        /// </summary>
        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                // Width 1 keeps only the first character of a longer value; for example, "Insert"
                // is stored as "I".
                if (value.Length > 1)
                {
                    _transactionType = value.Substring(0, 1);
                    return;
                }

                _transactionType = GetAutoTrimmedField(value, 1);
            }
        }
        private string _transactionStatus = string.Empty;
        /// <summary>
        /// TransactionStatus.Waiting, Ready, Complete or Failed
        /// </summary>
        public string TransactionStatus
        {
            get { return _transactionStatus; }
            set
            {
                // Width 1 at offset 51, directly after TransactionType at offset 50.
                if (value.Length > 1)
                {
                    _transactionStatus = value.Substring(0, 1);
                    return;
                }

                _transactionStatus = GetAutoTrimmedField(value, 1);
            }
        }
        private string _adminKey = string.Empty;
        /// <summary>
        /// Formatted FIR report #
        /// </summary>
        public string AdminKey
        {
            get { return _adminKey; }
            set
            {
                // Width 30 matches tFieldLength(7) and fills record offsets 52 to 81.
                if (value.Length > 30)
                {
                    _adminKey = value.Substring(0, 30);
                    return;
                }

                _adminKey = GetAutoTrimmedField(value, 30);
            }
        }
        private string _adminType = string.Empty;
        /// <summary>
        /// Administration messaging type
        /// </summary>
        /// <remarks>ie FIRS</remarks>
        public string AdminType
        {
            get { return _adminType; }
            set
            {
                // Width 4 covers offsets 82 to 85.
                if (value.Length > 4)
                {
                    _adminType = value.Substring(0, 4);
                    return;
                }

                _adminType = GetAutoTrimmedField(value, 4);
            }
        }
        private string _troop = string.Empty;
        /// <summary>
        /// Administration agency destination
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            set
            {
                // Width 3 covers offsets 86 to 88.
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                    return;
                }

                _troop = GetAutoTrimmedField(value, 3);
            }
        }
        private string _barracks = string.Empty;
        /// <summary>
        /// Administration agency regional destination
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
            set
            {
                // Width 3 covers offsets 89 to 91.
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                    return;
                }

                _barracks = GetAutoTrimmedField(value, 3);
            }
        }
        private string _createdDate = string.Empty;
        /// <summary>
        /// Transaction created date, CCYYMMDD
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Width 8 covers offsets 92 to 99.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }

                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _createdTime = string.Empty;
        /// <summary>
        /// Transaction created time, HHMM
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }

                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _createdID = string.Empty;
        /// <summary>
        /// Transaction created ID
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                // Width 7 covers offsets 104 to 110; an eight-character value loses its last
                // character.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }

                _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Transaction modified date, CCYYMMDD
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // Width 8 covers offsets 111 to 118.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }

                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Transaction modified time, HHMM
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }

                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Transaction modified ID
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // Width 7 covers offsets 123 to 129.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }

                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        private string _retryAttempts = string.Empty;
        /// <summary>
        /// 0 if none
        /// </summary>
        public string RetryAttempts
        {
            get { return _retryAttempts; }
            set
            {
                // Width 1 at offset 130 holds a single character, so a value such as "12" is
                // stored as "1".
                if (value.Length > 1)
                {
                    _retryAttempts = value.Substring(0, 1);
                    return;
                }

                _retryAttempts = GetAutoTrimmedField(value, 1);
            }
        }
        private string _readyDate = string.Empty;
        /// <summary>
        /// UTC date transaction was readied for processing, CCYYMMDD
        /// </summary>
        public string ReadyDate
        {
            get { return _readyDate; }
            set
            {
                // Width 8 covers offsets 131 to 138.
                if (value.Length > 8)
                {
                    _readyDate = value.Substring(0, 8);
                    return;
                }

                _readyDate = GetAutoTrimmedField(value, 8);
            }
        }
        private string _readyTime = string.Empty;
        /// <summary>
        /// UTC time transaction was readied for processing, HHMM
        /// </summary>
        public string ReadyTime
        {
            get { return _readyTime; }
            set
            {
                // Width 4 covers offsets 139 to 142, just before Filler.
                if (value.Length > 4)
                {
                    _readyTime = value.Substring(0, 4);
                    return;
                }

                _readyTime = GetAutoTrimmedField(value, 4);
            }
        }
        private string _filler = string.Empty;
        /// <summary>
        /// Location for moderate-level override values/Not commonly used
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Width 100, the widest field, fills offsets 143 to 242 and ends the 243-character
                // record.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                    return;
                }

                _filler = GetAutoTrimmedField(value, 100);
            }
        }
        #endregion

        #region tFunctions



        /// <summary> Returns the field name at the given index </summary>
        public string tFieldName(short fieldNumber)
        {
            // Indexes outside 0 to 20 fall to the default and return an empty string. Each name
            // equals its property name, so tFieldByName(tFieldName(i)) returns i for every index
            // from 0 to 20.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "SubmissionID";
                    }

                case 1:
                    {
                        return "SubmissionType";
                    }

                case 2:
                    {
                        return "SubmissionDate";
                    }

                case 3:
                    {
                        return "SubmissionTime";
                    }

                case 4:
                    {
                        return "SubmissionSec";
                    }

                case 5:
                    {
                        return "TransactionType";
                    }

                case 6:
                    {
                        return "TransactionStatus";
                    }

                case 7:
                    {
                        return "AdminKey";
                    }

                case 8:
                    {
                        return "AdminType";
                    }

                case 9:
                    {
                        return "Troop";
                    }

                case 10:
                    {
                        return "Barracks";
                    }

                case 11:
                    {
                        return "CreatedDate";
                    }

                case 12:
                    {
                        return "CreatedTime";
                    }

                case 13:
                    {
                        return "CreatedID";
                    }

                case 14:
                    {
                        return "ModifiedDate";
                    }

                case 15:
                    {
                        return "ModifiedTime";
                    }

                case 16:
                    {
                        return "ModifiedID";
                    }

                case 17:
                    {
                        return "RetryAttempts";
                    }

                case 18:
                    {
                        return "ReadyDate";
                    }

                case 19:
                    {
                        return "ReadyTime";
                    }

                case 20:
                    {
                        return "Filler";
                    }

                default:
                    {
                        break;
                    }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the field index given the field name 
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, and a null name goes to the default like any
            // unknown name, giving -1.
            switch (fieldName)
            {
                case "SubmissionID":
                    {
                        return 0;
                    }

                case "SubmissionType":
                    {
                        return 1;
                    }

                case "SubmissionDate":
                    {
                        return 2;
                    }

                case "SubmissionTime":
                    {
                        return 3;
                    }

                case "SubmissionSec":
                    {
                        return 4;
                    }

                case "TransactionType":
                    {
                        return 5;
                    }

                case "TransactionStatus":
                    {
                        return 6;
                    }

                case "AdminKey":
                    {
                        return 7;
                    }

                case "AdminType":
                    {
                        return 8;
                    }

                case "Troop":
                    {
                        return 9;
                    }

                case "Barracks":
                    {
                        return 10;
                    }

                case "CreatedDate":
                    {
                        return 11;
                    }

                case "CreatedTime":
                    {
                        return 12;
                    }

                case "CreatedID":
                    {
                        return 13;
                    }

                case "ModifiedDate":
                    {
                        return 14;
                    }

                case "ModifiedTime":
                    {
                        return 15;
                    }

                case "ModifiedID":
                    {
                        return 16;
                    }

                case "RetryAttempts":
                    {
                        return 17;
                    }

                case "ReadyDate":
                    {
                        return 18;
                    }

                case "ReadyTime":
                    {
                        return 19;
                    }

                case "Filler":
                    {
                        return 20;
                    }

                default:
                    {
                        break;
                    }
            }

            return -1;
        }

        /// <summary>
        /// Returns the index in the record-buffer for the given field index_Method 
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each equals the previous start plus the previous width; for
            // example, field 1 starts at 0 + 32 = 32 and field 2 at 32 + 4 = 36. The tRecBuffer
            // code does not read these offsets but relies on index order, so they match the buffer
            // only while widths and order agree. Out-of-range indexes return 0, the same as field
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 32;
                    }

                case 2:
                    {
                        return 36;
                    }

                case 3:
                    {
                        return 44;
                    }

                case 4:
                    {
                        return 48;
                    }

                case 5:
                    {
                        return 50;
                    }

                case 6:
                    {
                        return 51;
                    }

                case 7:
                    {
                        return 52;
                    }

                case 8:
                    {
                        return 82;
                    }

                case 9:
                    {
                        return 86;
                    }

                case 10:
                    {
                        return 89;
                    }

                case 11:
                    {
                        return 92;
                    }

                case 12:
                    {
                        return 100;
                    }

                case 13:
                    {
                        return 104;
                    }

                case 14:
                    {
                        return 111;
                    }

                case 15:
                    {
                        return 119;
                    }

                case 16:
                    {
                        return 123;
                    }

                case 17:
                    {
                        return 130;
                    }

                case 18:
                    {
                        return 131;
                    }

                case 19:
                    {
                        return 139;
                    }

                case 20:
                    {
                        return 143;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the fieldlength for fields with the given index 
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // The widths add up to the 243 in _fixedRecordLength, and out-of-range indexes return
            // 0. Each width must equal the limit in the matching property setter. If a setter
            // allowed more, a longer value would be appended unpadded and shift every later field
            // in the buffer.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 32;
                    }

                case 1:
                    {
                        return 4;
                    }

                case 2:
                    {
                        return 8;
                    }

                case 3:
                    {
                        return 4;
                    }

                case 4:
                    {
                        return 2;
                    }

                case 5:
                    {
                        return 1;
                    }

                case 6:
                    {
                        return 1;
                    }

                case 7:
                    {
                        return 30;
                    }

                case 8:
                    {
                        return 4;
                    }

                case 9:
                    {
                        return 3;
                    }

                case 10:
                    {
                        return 3;
                    }

                case 11:
                    {
                        return 8;
                    }

                case 12:
                    {
                        return 4;
                    }

                case 13:
                    {
                        return 7;
                    }

                case 14:
                    {
                        return 8;
                    }

                case 15:
                    {
                        return 4;
                    }

                case 16:
                    {
                        return 7;
                    }

                case 17:
                    {
                        return 1;
                    }

                case 18:
                    {
                        return 8;
                    }

                case 19:
                    {
                        return 4;
                    }
                case 20:
                    {
                        return 100;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the field value at the given fieldnumber index 
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, padded or trimmed according to the mode when it was
            // set; out-of-range indexes return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return SubmissionID;
                    }
                case 1:
                    {
                        return SubmissionType;
                    }

                case 2:
                    {
                        return SubmissionDate;
                    }

                case 3:
                    {
                        return SubmissionTime;
                    }

                case 4:
                    {
                        return SubmissionSec;
                    }

                case 5:
                    {
                        return TransactionType;
                    }

                case 6:
                    {
                        return TransactionStatus;
                    }

                case 7:
                    {
                        return AdminKey;
                    }

                case 8:
                    {
                        return AdminType;
                    }

                case 9:
                    {
                        return Troop;
                    }

                case 10:
                    {
                        return Barracks;
                    }

                case 11:
                    {
                        return CreatedDate;
                    }

                case 12:
                    {
                        return CreatedTime;
                    }

                case 13:
                    {
                        return CreatedID;
                    }

                case 14:
                    {
                        return ModifiedDate;
                    }

                case 15:
                    {
                        return ModifiedTime;
                    }

                case 16:
                    {
                        return ModifiedID;
                    }

                case 17:
                    {
                        return RetryAttempts;
                    }

                case 18:
                    {
                        return ReadyDate;
                    }

                case 19:
                    {
                        return ReadyTime;
                    }

                case 20:
                    {
                        return Filler;
                    }


                default:
                    {
                        break;
                    }
            }

            return string.Empty;
        }


        /// <summary>
        /// Sets the field value for the field at the index
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so that truncation and padding apply; an index
            // with no case does nothing.
            switch (fieldNumber)
            {
                case 0:
                    {
                        SubmissionID = fieldValue;
                        break;
                    }
                case 1:
                    {
                        SubmissionType = fieldValue;
                        break;
                    }

                case 2:
                    {
                        SubmissionDate = fieldValue;
                        break;
                    }

                case 3:
                    {
                        SubmissionTime = fieldValue;
                        break;
                    }

                case 4:
                    {
                        SubmissionSec = fieldValue;
                        break;
                    }

                case 5:
                    {
                        TransactionType = fieldValue;
                        break;
                    }

                case 6:
                    {
                        TransactionStatus = fieldValue;
                        break;
                    }

                case 7:
                    {
                        AdminKey = fieldValue;
                        break;
                    }

                case 8:
                    {
                        AdminType = fieldValue;
                        break;
                    }

                case 9:
                    {
                        Troop = fieldValue;
                        break;
                    }

                case 10:
                    {
                        Barracks = fieldValue;
                        break;
                    }

                case 11:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }

                case 12:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }

                case 13:
                    {
                        CreatedID = fieldValue;
                        break;
                    }

                case 14:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }

                case 15:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }

                case 16:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }

                case 17:
                    {
                        RetryAttempts = fieldValue;
                        break;
                    }

                case 18:
                    {
                        ReadyDate = fieldValue;
                        break;
                    }

                case 19:
                    {
                        ReadyTime = fieldValue;
                        break;
                    }
                case 20:
                    {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the value of each field in the record to an empty string 
        /// </summary>
        public void tClearRec()
        {
            // Each field passes through its setter, so with trimming off every field ends up as
            // spaces of its width rather than empty.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, "");
            }
        }

        /// <summary>
        /// Copies the field values of the source record into this record 
        /// </summary>
        /// <remarks>Source Object must be of same type and be NOT NULL or All fields will be set to string.Empty</remarks>
        public void tClone(object sourceRecObj)
        {
            // Any exception during the copy is swallowed and clears this record instead.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; if reading the property from the
                    // source then fails, the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by reading the source as its record string and parsing that here.
                        // The values pass through this object's setters and take on this object's
                        // trim mode.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes every GetField call return empty, which clears all
                        // fields through their setters.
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
        /// Trim removes whitespace from both ends, so leading spaces are lost in trim mode.
        /// PadRight only adds spaces on the right up to the width and never shortens, which is why
        /// the setters cut longer values before calling this.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion



        #region New PrepAddToRecord, AddToRecord, PrepGetField, GetField, GetRecord Methods

        /// <summary>
        /// Must run before the AddToRecord calls of a build; otherwise the new fields would be
        /// appended to the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field on the right first, and any other length appends
        /// it as given. tRecBuffer always passes -1 and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            //checks for passage of true length of field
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
            // Starts at 1 because GetField treats the cursor as 1-based and subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnString = string.Empty;

            try
            {
                // Once the cursor is closed, every later field reads as an empty string.
                if (_nextStartField <= 0) return returnString;

                if (fieldLength > 0)
                {
                    // Substring throws when fewer than fieldLength characters remain; the catch
                    // then returns an empty string and closes the cursor, so a partial last field
                    // is dropped rather than returned short. For example, with a 49-character
                    // input, field 4 asks for 2 characters at offset 48 and gets an empty string.
                    returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    // Moving past the last character closes the cursor; a full 243-character input
                    // leaves it at 244 after field 20, which sets it to -1.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    // With no width given, takes everything from the cursor to the end and closes
                    // the cursor.
                    returnString = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
            catch
            {
                // A null input record also lands here on its first Substring call, so every field
                // ends up empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        private string GetRecord(short smallestLength)
        {
            var returnString = string.Empty;
            //this just means the object needs to be altered/padded for conversion over
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already gives exactly smallestLength characters here, so the
                    // Substring does not change the result.
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                // A record at or above smallestLength is returned in full and never cut to the
                // fixed length.
                returnString = _recordToBuild;
            }

            return returnString;
        }

        #endregion
    }    
}
