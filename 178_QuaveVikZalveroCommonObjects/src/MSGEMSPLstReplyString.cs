/*
 * Maps a reply record onto fifteen fixed-width string properties followed by a free-length
 * VarPortion, and back. The first 176 characters use the same order and widths as the first
 * fifteen fields of the query record, and whatever follows them is taken whole into VarPortion.
 * Writing tRecBuffer walks the string with PrepGetField and GetField, passing each slice to the
 * setters through tSetFieldValue. Reading tRecBuffer appends every fixed field padded to its
 * width, then VarPortion unpadded. The fixed-field setters cap each value and then trim or pad it
 * by AutoTrimFields, while VarPortion is stored exactly as given.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class MSGEMSPLstReplyString : IDisposable, IZalveroCommonObject
    {
        // To detect redundant calls
        private bool _disposed;

        #region Private Fields
        /// <summary>
        /// Covers the fifteen fixed fields only (7+20+14+14+9+8+5+5+2+30+25+2+6+25+4 = 176).
        /// VarPortion starts at this offset and adds any length beyond it.
        /// </summary>
        private short _fixedRecordLength = 176;
        /// <summary>
        /// Fifteen fixed fields plus VarPortion at index 15. The build and parse loops run over all
        /// sixteen.
        /// </summary>
        private int _fieldCount = 16;
        /// <summary>
        /// Off by default, so fixed-field setters pad shorter values with spaces to their width.
        /// </summary>
        private bool _autoTrimFields;

        // Record parsing variables
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position for GetField. It is reset to 1 by PrepGetField and set to -1 once
        /// the string is used up or a slice fails, after which reads return empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Build buffer for the tRecBuffer getter, emptied by PrepAddToRecord before each build.
        /// </summary>
        private string _recordToBuild;

        // Field name variables
        private string _lrOfficerID = string.Empty;
        private string _lrLastName = string.Empty;
        private string _lrFirstName = string.Empty;
        private string _lrMiddleName = string.Empty;
        private string _lrSSN = string.Empty;
        private string _lrDOB = string.Empty;
        private string _lrSex = string.Empty;
        private string _lrRace = string.Empty;
        private string _lrLicState = string.Empty;
        private string _lrLicNumber = string.Empty;
        private string _lrCity = string.Empty;
        private string _lrState = string.Empty;
        private string _lrStreetNum = string.Empty;
        private string _lrStreetName = string.Empty;
        private string _lrStreetSuf = string.Empty;
        /// <summary>
        /// Holds everything after the fixed part. Unlike the other fields, it has no width cap.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion
        public MSGEMSPLstReplyString()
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
                // Rebuilds and re-parses the record so every fixed field passes through its setter
                // under the new trim mode. VarPortion comes back unchanged, since its setter
                // neither trims nor pads.
                tRecBuffer = tRecBuffer;
            }
        }


        #region Public Properties
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                switch (tFieldName(i))
                {
                // Index 15 is named VarPortion, so its value is appended as stored. The entry
                // tFieldLength gives for it is not used when building.
                case "VarPortion":
                {
                    AddToRecord(tGetFieldValue(i),-1);
                    break;
                }

                default:
                {
                    // Fixed fields are padded to their width here, because AddToRecord is called
                    // with -1 and appends as is.
                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    break;
                }
            }
        }

                // The fixed fields alone already make 176 characters, so GetRecord returns the
                // buffer unchanged unless the widths shrink. A non-empty VarPortion makes the
                // record longer than 176.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                switch (tFieldName(i))
                {
                case "VarPortion":
                {
                    // Takes the rest of the string from the cursor. For a record of exactly 176
                    // characters, reading lrStreetSuf moved the cursor to 177, past the end, so
                    // this returns empty. For a 200-character record, it returns the last 24
                    // characters.
                    tSetFieldValue(i,GetField(-1));
                    break;
                }

                default:
                {
                    // On a record too short for a whole fixed field, the slice fails. That field
                    // and every later one, VarPortion included, then receive an empty value.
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

        public string lrOfficerID
        {
            get
            {
                return _lrOfficerID;
            }
            set
            {
                // A value over 7 characters is cut to 7 and kept untrimmed. Shorter or equal
                // values are trimmed or padded by GetAutoTrimmedField. The value must not be null,
                // since Length is read first.
                if (value.Length > 7)
                {
                    _lrOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _lrOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string lrLastName
        {
            get
            {
                return _lrLastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _lrLastName = value.Substring(0, 20);
                }
                else
                {
                    _lrLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string lrFirstName
        {
            get
            {
                return _lrFirstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _lrFirstName = value.Substring(0, 14);
                }
                else
                {
                    _lrFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string lrMiddleName
        {
            get
            {
                return _lrMiddleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _lrMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _lrMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string lrSSN
        {
            get
            {
                return _lrSSN;
            }
            set
            {
                if (value.Length > 9)
                {
                    _lrSSN = value.Substring(0, 9);
                }
                else
                {
                    _lrSSN = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string lrDOB
        {
            get
            {
                return _lrDOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _lrDOB = value.Substring(0, 8);
                }
                else
                {
                    _lrDOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string lrSex
        {
            get
            {
                return _lrSex;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lrSex = value.Substring(0, 5);
                }
                else
                {
                    _lrSex = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string lrRace
        {
            get
            {
                return _lrRace;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lrRace = value.Substring(0, 5);
                }
                else
                {
                    _lrRace = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string lrLicState
        {
            get
            {
                return _lrLicState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lrLicState = value.Substring(0, 2);
                }
                else
                {
                    _lrLicState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string lrLicNumber
        {
            get
            {
                return _lrLicNumber;
            }
            set
            {
                // This cap of 30 and tFieldLength(9) must agree; otherwise a longer value would
                // shift every later field, and VarPortion, in the built record.
                if (value.Length > 30)
                {
                    _lrLicNumber = value.Substring(0, 30);
                }
                else
                {
                    _lrLicNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        public string lrCity
        {
            get
            {
                return _lrCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _lrCity = value.Substring(0, 25);
                }
                else
                {
                    _lrCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string lrState
        {
            get
            {
                return _lrState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lrState = value.Substring(0, 2);
                }
                else
                {
                    _lrState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string lrStreetNum
        {
            get
            {
                return _lrStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _lrStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _lrStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string lrStreetName
        {
            get
            {
                return _lrStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _lrStreetName = value.Substring(0, 25);
                }
                else
                {
                    _lrStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string lrStreetSuf
        {
            get
            {
                return _lrStreetSuf;
            }
            set
            {
                // Last fixed field, at offset 172 with width 4, ending exactly at 176, where
                // VarPortion begins.
                if (value.Length > 4)
                {
                    _lrStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _lrStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion
        #region Public Properties


        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored with no length check, trimming or padding, so AutoTrimFields has no
                // effect on this field.
                _varPortion = value;
            }
        }
        #endregion
}
}
