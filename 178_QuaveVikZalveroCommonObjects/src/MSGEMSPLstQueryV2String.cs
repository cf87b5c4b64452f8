/*
 * Maps a fixed-width 180-character query record onto seventeen string properties and back. Writing
 * tRecBuffer resets a read cursor with PrepGetField, then cuts the string field by field in index
 * order with GetField, using the widths from tFieldLength. Each slice goes through tSetFieldValue
 * to the matching property setter. Reading tRecBuffer empties a build buffer with PrepAddToRecord,
 * appends every property value right-padded to its width, and pads the result to tFixedRecLen with
 * GetRecord. Each setter caps its value at the field width and then trims or pads it according to
 * AutoTrimFields, so the widths in the setters and in the tables must stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class MSGEMSPLstQueryV2String : IDisposable, IZalveroCommonObject
    {
        // To detect redundant calls
        private bool _disposed;

        #region Private Fields
        /// <summary>
        /// Equals the sum of the seventeen widths in tFieldLength
        /// (7+20+14+14+9+8+5+5+2+30+25+2+6+25+4+2+2 = 180). GetRecord pads a built record up to
        /// this length, so it must change along with any width.
        /// </summary>
        private short _fixedRecordLength = 180;
        /// <summary>
        /// Loop bound for building, parsing and clearing. It must match the cases in tFieldName,
        /// tGetFieldValue and tSetFieldValue, which cover indexes 0 to 16.
        /// </summary>
        private int _fieldCount = 17;
        /// <summary>
        /// Off by default, so setters pad shorter values with spaces to the field width instead of
        /// trimming them.
        /// </summary>
        private bool _autoTrimFields;

        // Record parsing variables
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit, used by GetField. PrepGetField sets it to 1,
        /// and GetField sets it to -1 once the record is used up or a slice fails. After that,
        /// every further read returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record while the tRecBuffer getter appends fields. PrepAddToRecord empties
        /// it first.
        /// </summary>
        private string _recordToBuild;

        // Field name variables
        private string _lqOfficerID = string.Empty;
        /// <summary>
        /// All backing fields start as empty strings rather than null, so reading tRecBuffer on a
        /// new instance yields 180 spaces.
        /// </summary>
        private string _lqLastName = string.Empty;
        private string _lqFirstName = string.Empty;
        private string _lqMiddleName = string.Empty;
        private string _lqSSN = string.Empty;
        private string _lqDOB = string.Empty;
        private string _lqSex = string.Empty;
        private string _lqRace = string.Empty;
        private string _lqLicState = string.Empty;
        private string _lqLicNumber = string.Empty;
        private string _lqCity = string.Empty;
        private string _lqState = string.Empty;
        private string _lqStreetNum = string.Empty;
        private string _lqStreetName = string.Empty;
        private string _lqStreetSuf = string.Empty;
        private string _lqStreetPreDir = string.Empty;
        private string _lqStreetPostDir = string.Empty;
        #endregion
        public MSGEMSPLstQueryV2String()
        {
        }

        /// <summary>
        /// Controls if getting and setting attributes (field values) should auto trim themselves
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
                // Reading the buffer and writing it straight back re-parses every field through
                // its setter, so the new trim mode applies to values already held. With trimming
                // on, an officer ID stored as "AB     " becomes "AB"; with it off, "AB" is padded
                // back to "AB     ".
                tRecBuffer = tRecBuffer;
            }
        }


        #region Public Properties
        public string tRecBuffer
        {
            get
            {
                // Starts from an empty buffer. Without this, fields from an earlier read would be
                // appended again.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                // No field in this record is named VarPortion, so every field takes the default
                // branch. The VarPortion branch would append a value unpadded.
                switch (tFieldName(i))
                {
                case "VarPortion":
                {
                    AddToRecord(tGetFieldValue(i),-1);
                    break;
                }

                default:
                {
                    // Padding here keeps each field at its width even when AutoTrimFields has left
                    // a trimmed value, because AddToRecord is called with -1 and appends the text
                    // as is. Values are never longer than the width, since setters cut them.
                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    break;
                }
            }
        }

                // Pads with spaces up to 180 characters when the buffer is shorter. A longer
                // buffer is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the string and puts the cursor at position 1. The loop below must read
                // fields in index order, because GetField only moves forward.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                switch (tFieldName(i))
                {
                case "VarPortion":
                {
                    tSetFieldValue(i,GetField(-1));
                    break;
                }

                default:
                {
                    // Each slice is exactly the field width, so it reaches the setter's
                    // trim-or-pad branch. If the string is too short to hold a whole field, that
                    // field and all later ones receive an empty value. For example, with a
                    // 100-character record, lqLicNumber at offset 84 needs characters up to 114,
                    // the slice fails, and fields 9 to 16 are emptied, then padded to blanks
                    // unless trimming is on.
                    tSetFieldValue(i,GetField(tFieldLength(i)));
                    break;
                }
            }
            }
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string lqOfficerID
        {
            get
            {
                return _lqOfficerID;
            }
            set
            {
                // A value longer than 7 characters is cut to its first 7 and kept untrimmed, even
                // when AutoTrimFields is on. A value of 7 or fewer goes through
                // GetAutoTrimmedField. The value must not be null, since its Length is read first.
                if (value.Length > 7)
                {
                    _lqOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _lqOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string lqLastName
        {
            get
            {
                return _lqLastName;
            }
            set
            {
                // Same rule with width 20. "Smith" becomes "Smith" plus 15 spaces when trimming is
                // off, while a 25-character name keeps only its first 20 characters.
                if (value.Length > 20)
                {
                    _lqLastName = value.Substring(0, 20);
                }
                else
                {
                    _lqLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string lqFirstName
        {
            get
            {
                return _lqFirstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _lqFirstName = value.Substring(0, 14);
                }
                else
                {
                    _lqFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string lqMiddleName
        {
            get
            {
                return _lqMiddleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _lqMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _lqMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string lqSSN
        {
            get
            {
                return _lqSSN;
            }
            set
            {
                if (value.Length > 9)
                {
                    _lqSSN = value.Substring(0, 9);
                }
                else
                {
                    _lqSSN = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string lqDOB
        {
            get
            {
                return _lqDOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _lqDOB = value.Substring(0, 8);
                }
                else
                {
                    _lqDOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string lqSex
        {
            get
            {
                return _lqSex;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lqSex = value.Substring(0, 5);
                }
                else
                {
                    _lqSex = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string lqRace
        {
            get
            {
                return _lqRace;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lqRace = value.Substring(0, 5);
                }
                else
                {
                    _lqRace = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string lqLicState
        {
            get
            {
                return _lqLicState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lqLicState = value.Substring(0, 2);
                }
                else
                {
                    _lqLicState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string lqLicNumber
        {
            get
            {
                return _lqLicNumber;
            }
            set
            {
                // The widest field, at 30. This cap and tFieldLength(9) must agree; otherwise a
                // longer value would push every later field out of place in the built record.
                if (value.Length > 30)
                {
                    _lqLicNumber = value.Substring(0, 30);
                }
                else
                {
                    _lqLicNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        public string lqCity
        {
            get
            {
                return _lqCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _lqCity = value.Substring(0, 25);
                }
                else
                {
                    _lqCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string lqState
        {
            get
            {
                return _lqState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lqState = value.Substring(0, 2);
                }
                else
                {
                    _lqState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string lqStreetNum
        {
            get
            {
                return _lqStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _lqStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _lqStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string lqStreetName
        {
            get
            {
                return _lqStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _lqStreetName = value.Substring(0, 25);
                }
                else
                {
                    _lqStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string lqStreetSuf
        {
            get
            {
                return _lqStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _lqStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _lqStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string lqStreetPreDir
        {
            get
            {
                return _lqStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lqStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _lqStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string lqStreetPostDir
        {
            get
            {
                return _lqStreetPostDir;
            }
            set
            {
                // Last field, at offset 178 with width 2. Reading it from a 180-character record
                // moves the cursor to 181, past the end, so GetField marks the record finished.
                if (value.Length > 2)
                {
                    _lqStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _lqStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion
}
}
