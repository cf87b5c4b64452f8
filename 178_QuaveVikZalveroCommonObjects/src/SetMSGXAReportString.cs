/*
 * Holds a fixed-layout text record and converts between the record string and its fields. The
 * record is twenty-one one-character flag fields followed by an open-ended VarPortion. Reading
 * tRecBuffer walks field indexes 0 to 21, pads each flag to one character and appends VarPortion.
 * Assigning tRecBuffer splits the string with a moving one-based cursor and pushes each piece back
 * through the property setters. The index tables tFieldName, tFieldByName, tFieldStartPosition,
 * tFieldLength and tGetFieldValue/tSetFieldValue must stay in step, because both directions rely
 * on index i meaning the same field in each. Flag setters keep at most one character and trim or
 * pad it depending on AutoTrimFields, and tClearRec and tClone both go through those setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SetMSGXAReportString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Minimum length of a built record: the twenty-one one-character flags at offsets 0 to 20,
        /// before VarPortion begins at offset 21.
        /// </summary>
        private const short _fixedRecordLength_ = 21;
        /// <summary>
        /// Set once by Dispose; nothing else in the class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Number of field indexes, 0 to 21: the twenty-one flags plus VarPortion. The tRecBuffer
        /// loops run up to tFieldCount - 1.
        /// </summary>
        private const int _fieldCount_ = 22;
        /// <summary>
        /// When true, flag setters trim short values, so a blank flag is stored as an empty string;
        /// when false they pad short values to one character.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing store for the flag at record offset 0. Like the other flag fields below, it
        /// starts empty and its setter leaves at most one character in it.
        /// </summary>
        private string _xarIncludeArrest = string.Empty;
        private string _xarIncludeIncidents = string.Empty;
        private string _xarIncludeWarrants = string.Empty;
        private string _xarIncludeFI = string.Empty;
        private string _xarIncludeRO = string.Empty;
        private string _xarIncludeCitations = string.Empty;
        private string _xarIncludeAccidents = string.Empty;
        private string _xarIncludeCaseMgmt = string.Empty;
        private string _xarIncludeSensNarr = string.Empty;
        private string _xarSuppressDOB = string.Empty;
        private string _xarSuppressSSN = string.Empty;
        private string _xarSuppressPhone = string.Empty;
        private string _xarSuppressPolice = string.Empty;
        private string _xarIncludeSexCrimes = string.Empty;
        private string _xarIncludeJuveniles = string.Empty;
        private string _xarIncludeDrugInv = string.Empty;
        private string _xarIncludeUnapproved = string.Empty;
        private string _xarIncludeConfVicWit = string.Empty;
        private string _xarIncludeImages = string.Empty;
        private string _xarIncludeNarrs = string.Empty;
        private string _xarAllowPrintingYN = string.Empty;
        /// <summary>
        /// Tail of the record after offset 20. tRecBuffer appends and extracts it as-is, with no
        /// length limit or padding.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Input string being split by the tRecBuffer setter; set by PrepGetField and read by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means the
        /// input is used up or a read failed, and after that every GetField call returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output string being assembled by the tRecBuffer getter. PrepAddToRecord resets it,
        /// AddToRecord appends to it and GetRecord finishes it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Changing the mode also re-applies it to the values already stored; see the setter.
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
                // Round-trips the record: the getter builds the string from current values, and
                // the setter parses it back through every flag setter, which now applies the new
                // mode. Example: a blank flag stored as " " is trimmed to "" when switching to
                // true; switching back to false pads "" to " ". VarPortion passes through
                // unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Always 22; used as the upper bound of the field loops.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount_;
            }
        }

        /// <summary>
        /// Always 21; passed to GetRecord as the shortest record the getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength_;
            }
        }

        /// <summary>
        /// The whole record as one string. Both directions walk the same 22 indexes in order, so
        /// the index order here is the record layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears any record left from an earlier read before appending begins.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Flags are padded to their table width of 1, so an empty value still takes
                    // one position. VarPortion is appended unpadded because it comes last and has
                    // no fixed width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Example: flags "Y" and "N", nineteen blank flags and VarPortion "ABC" give a
                // 24-character string. Each flag already fills one position, so the result is
                // never shorter than 21.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Starts the cursor at position 1 of the new value.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each flag takes the next single character. Once the cursor passes the
                        // end, the remaining flags receive empty strings, and the setters turn
                        // those into "" or " " according to AutoTrimFields.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything left. Example: a 25-character value leaves
                        // the cursor at 22 after the flags, so VarPortion gets the last 4
                        // characters; a value of exactly 21 characters leaves the cursor at -1, so
                        // VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Record index 0, offset 0. Like every flag property below, the getter returns the stored
        /// value and the setter never stores more than one character; a null value throws at
        /// value.Length.
        /// </summary>
        public string xarIncludeArrest
        {
            get
            {
                return _xarIncludeArrest;
            }

            set
            {
                // Longer input keeps only its first character, and this path skips
                // GetAutoTrimmedField. So " Y" is stored as " " even with AutoTrimFields on.
                if (value.Length > 1)
                {
                    _xarIncludeArrest = value.Substring(0, 1);
                }
                else
                {
                    // Input of zero or one character is trimmed (or kept) when AutoTrimFields is
                    // true, and padded to one character when it is false.
                    _xarIncludeArrest = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 1, offset 1; follows the same one-character rule as xarIncludeArrest.
        /// </summary>
        public string xarIncludeIncidents
        {
            get
            {
                return _xarIncludeIncidents;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeIncidents = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeIncidents = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 2, offset 2; follows the same one-character rule.
        /// </summary>
        public string xarIncludeWarrants
        {
            get
            {
                return _xarIncludeWarrants;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeWarrants = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeWarrants = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 3, offset 3; follows the same one-character rule.
        /// </summary>
        public string xarIncludeFI
        {
            get
            {
                return _xarIncludeFI;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeFI = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeFI = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 4, offset 4; follows the same one-character rule.
        /// </summary>
        public string xarIncludeRO
        {
            get
            {
                return _xarIncludeRO;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeRO = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeRO = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 5, offset 5; follows the same one-character rule.
        /// </summary>
        public string xarIncludeCitations
        {
            get
            {
                return _xarIncludeCitations;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeCitations = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeCitations = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 6, offset 6; follows the same one-character rule.
        /// </summary>
        public string xarIncludeAccidents
        {
            get
            {
                return _xarIncludeAccidents;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeAccidents = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeAccidents = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 7, offset 7; follows the same one-character rule.
        /// </summary>
        public string xarIncludeCaseMgmt
        {
            get
            {
                return _xarIncludeCaseMgmt;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeCaseMgmt = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeCaseMgmt = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 8, offset 8; follows the same one-character rule.
        /// </summary>
        public string xarIncludeSensNarr
        {
            get
            {
                return _xarIncludeSensNarr;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeSensNarr = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeSensNarr = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 9, offset 9; follows the same one-character rule.
        /// </summary>
        public string xarSuppressDOB
        {
            get
            {
                return _xarSuppressDOB;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarSuppressDOB = value.Substring(0, 1);
                }
                else
                {
                    _xarSuppressDOB = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 10, offset 10; follows the same one-character rule.
        /// </summary>
        public string xarSuppressSSN
        {
            get
            {
                return _xarSuppressSSN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarSuppressSSN = value.Substring(0, 1);
                }
                else
                {
                    _xarSuppressSSN = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 11, offset 11; follows the same one-character rule.
        /// </summary>
        public string xarSuppressPhone
        {
            get
            {
                return _xarSuppressPhone;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarSuppressPhone = value.Substring(0, 1);
                }
                else
                {
                    _xarSuppressPhone = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 12, offset 12; follows the same one-character rule.
        /// </summary>
        public string xarSuppressPolice
        {
            get
            {
                return _xarSuppressPolice;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarSuppressPolice = value.Substring(0, 1);
                }
                else
                {
                    _xarSuppressPolice = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 13, offset 13; follows the same one-character rule.
        /// </summary>
        public string xarIncludeSexCrimes
        {
            get
            {
                return _xarIncludeSexCrimes;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeSexCrimes = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeSexCrimes = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 14, offset 14; follows the same one-character rule.
        /// </summary>
        public string xarIncludeJuveniles
        {
            get
            {
                return _xarIncludeJuveniles;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeJuveniles = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeJuveniles = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 15, offset 15; follows the same one-character rule.
        /// </summary>
        public string xarIncludeDrugInv
        {
            get
            {
                return _xarIncludeDrugInv;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeDrugInv = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeDrugInv = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 16, offset 16; follows the same one-character rule.
        /// </summary>
        public string xarIncludeUnapproved
        {
            get
            {
                return _xarIncludeUnapproved;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeUnapproved = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeUnapproved = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 17, offset 17; follows the same one-character rule.
        /// </summary>
        public string xarIncludeConfVicWit
        {
            get
            {
                return _xarIncludeConfVicWit;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeConfVicWit = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeConfVicWit = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 18, offset 18; follows the same one-character rule.
        /// </summary>
        public string xarIncludeImages
        {
            get
            {
                return _xarIncludeImages;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeImages = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeImages = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 19, offset 19; follows the same one-character rule.
        /// </summary>
        public string xarIncludeNarrs
        {
            get
            {
                return _xarIncludeNarrs;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarIncludeNarrs = value.Substring(0, 1);
                }
                else
                {
                    _xarIncludeNarrs = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 20, offset 20, the last fixed flag; VarPortion starts right after it at
        /// offset 21.
        /// </summary>
        public string xarAllowPrintingYN
        {
            get
            {
                return _xarAllowPrintingYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _xarAllowPrintingYN = value.Substring(0, 1);
                }
                else
                {
                    _xarAllowPrintingYN = GetAutoTrimmedField(value, 1);
                }

            }

        }

        /// <summary>
        /// Record index 21. Unlike the flags, the setter stores the value untouched, with no
        /// truncation, trimming or padding. A null value adds nothing when the record is built.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }

            set
            {
                _varPortion = value;
            }

        }


        /// <summary>
        /// All fields start empty and AutoTrimFields starts false, so a new instance builds a
        /// record of 21 spaces.
        /// </summary>
        public SetMSGXAReportString()
        {
        }

        /// <summary>
        /// Only marks the instance disposed. No resource is released, and nothing checks the flag,
        /// so later calls still work.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls change nothing after the first.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index from 0 to 21 to its property name; any other index gives an empty string.
        /// tRecBuffer uses the name "VarPortion" to choose the open-ended branch, so renaming that
        /// case changes how records are built and parsed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string tResult;
            switch (fieldNumber)
            {
                case 0:
                    {
                        tResult = "xarIncludeArrest";
                        break;
                    }
                case 1:
                    {
                        tResult = "xarIncludeIncidents";
                        break;
                    }
                case 2:
                    {
                        tResult = "xarIncludeWarrants";
                        break;
                    }
                case 3:
                    {
                        tResult = "xarIncludeFI";
                        break;
                    }
                case 4:
                    {
                        tResult = "xarIncludeRO";
                        break;
                    }
                case 5:
                    {
                        tResult = "xarIncludeCitations";
                        break;
                    }
                case 6:
                    {
                        tResult = "xarIncludeAccidents";
                        break;
                    }
                case 7:
                    {
                        tResult = "xarIncludeCaseMgmt";
                        break;
                    }
                case 8:
                    {
                        tResult = "xarIncludeSensNarr";
                        break;
                    }
                case 9:
                    {
                        tResult = "xarSuppressDOB";
                        break;
                    }
                case 10:
                    {
                        tResult = "xarSuppressSSN";
                        break;
                    }
                case 11:
                    {
                        tResult = "xarSuppressPhone";
                        break;
                    }
                case 12:
                    {
                        tResult = "xarSuppressPolice";
                        break;
                    }
                case 13:
                    {
                        tResult = "xarIncludeSexCrimes";
                        break;
                    }
                case 14:
                    {
                        tResult = "xarIncludeJuveniles";
                        break;
                    }
                case 15:
                    {
                        tResult = "xarIncludeDrugInv";
                        break;
                    }
                case 16:
                    {
                        tResult = "xarIncludeUnapproved";
                        break;
                    }
                case 17:
                    {
                        tResult = "xarIncludeConfVicWit";
                        break;
                    }
                case 18:
                    {
                        tResult = "xarIncludeImages";
                        break;
                    }
                case 19:
                    {
                        tResult = "xarIncludeNarrs";
                        break;
                    }
                case 20:
                    {
                        tResult = "xarAllowPrintingYN";
                        break;
                    }
                case 21:
                    {
                        tResult = "VarPortion";
                        break;
                    }
                default:
                    {
                        tResult = string.Empty;
                        break;
                    }
            }

            return tResult;
        }

        /// <summary>
        /// Inverse of tFieldName: returns the index for an exact, case-sensitive property name, or
        /// -1 when no name matches.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short tResult;
            switch (fieldName)
            {
                case "xarIncludeArrest":
                    {
                        tResult = 0;
                        break;
                    }
                case "xarIncludeIncidents":
                    {
                        tResult = 1;
                        break;
                    }
                case "xarIncludeWarrants":
                    {
                        tResult = 2;
                        break;
                    }
                case "xarIncludeFI":
                    {
                        tResult = 3;
                        break;
                    }
                case "xarIncludeRO":
                    {
                        tResult = 4;
                        break;
                    }
                case "xarIncludeCitations":
                    {
                        tResult = 5;
                        break;
                    }
                case "xarIncludeAccidents":
                    {
                        tResult = 6;
                        break;
                    }
                case "xarIncludeCaseMgmt":
                    {
                        tResult = 7;
                        break;
                    }
                case "xarIncludeSensNarr":
                    {
                        tResult = 8;
                        break;
                    }
                case "xarSuppressDOB":
                    {
                        tResult = 9;
                        break;
                    }
                case "xarSuppressSSN":
                    {
                        tResult = 10;
                        break;
                    }
                case "xarSuppressPhone":
                    {
                        tResult = 11;
                        break;
                    }
                case "xarSuppressPolice":
                    {
                        tResult = 12;
                        break;
                    }
                case "xarIncludeSexCrimes":
                    {
                        tResult = 13;
                        break;
                    }
                case "xarIncludeJuveniles":
                    {
                        tResult = 14;
                        break;
                    }
                case "xarIncludeDrugInv":
                    {
                        tResult = 15;
                        break;
                    }
                case "xarIncludeUnapproved":
                    {
                        tResult = 16;
                        break;
                    }
                case "xarIncludeConfVicWit":
                    {
                        tResult = 17;
                        break;
                    }
                case "xarIncludeImages":
                    {
                        tResult = 18;
                        break;
                    }
                case "xarIncludeNarrs":
                    {
                        tResult = 19;
                        break;
                    }
                case "xarAllowPrintingYN":
                    {
                        tResult = 20;
                        break;
                    }
                case "VarPortion":
                    {
                        tResult = 21;
                        break;
                    }
                default:
                    {
                        tResult = -1;
                        break;
                    }
            }

            return tResult;
        }

        /// <summary>
        /// Zero-based character offset of each field in the record. Every flag is one character
        /// wide, so offset equals index; an unknown index gives 0. tRecBuffer does not read this
        /// table and tracks offsets with its own cursor.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short tResult;
            switch (fieldNumber)
            {
                case 0:
                    {
                        tResult = 0;
                        break;
                    }
                case 1:
                    {
                        tResult = 1;
                        break;
                    }
                case 2:
                    {
                        tResult = 2;
                        break;
                    }
                case 3:
                    {
                        tResult = 3;
                        break;
                    }
                case 4:
                    {
                        tResult = 4;
                        break;
                    }
                case 5:
                    {
                        tResult = 5;
                        break;
                    }
                case 6:
                    {
                        tResult = 6;
                        break;
                    }
                case 7:
                    {
                        tResult = 7;
                        break;
                    }
                case 8:
                    {
                        tResult = 8;
                        break;
                    }
                case 9:
                    {
                        tResult = 9;
                        break;
                    }
                case 10:
                    {
                        tResult = 10;
                        break;
                    }
                case 11:
                    {
                        tResult = 11;
                        break;
                    }
                case 12:
                    {
                        tResult = 12;
                        break;
                    }
                case 13:
                    {
                        tResult = 13;
                        break;
                    }
                case 14:
                    {
                        tResult = 14;
                        break;
                    }
                case 15:
                    {
                        tResult = 15;
                        break;
                    }
                case 16:
                    {
                        tResult = 16;
                        break;
                    }
                case 17:
                    {
                        tResult = 17;
                        break;
                    }
                case 18:
                    {
                        tResult = 18;
                        break;
                    }
                case 19:
                    {
                        tResult = 19;
                        break;
                    }
                case 20:
                    {
                        tResult = 20;
                        break;
                    }
                case 21:
                    {
                        tResult = 21;
                        break;
                    }
                default:
                    {
                        tResult = 0;
                        break;
                    }
            }

            return tResult;
        }

        /// <summary>
        /// Width used when building and splitting: 1 for each flag, and 0 for an unknown index.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short tResult;
            switch (fieldNumber)
            {
                case 0:
                    {
                        tResult = 1;
                        break;
                    }
                case 1:
                    {
                        tResult = 1;
                        break;
                    }
                case 2:
                    {
                        tResult = 1;
                        break;
                    }
                case 3:
                    {
                        tResult = 1;
                        break;
                    }
                case 4:
                    {
                        tResult = 1;
                        break;
                    }
                case 5:
                    {
                        tResult = 1;
                        break;
                    }
                case 6:
                    {
                        tResult = 1;
                        break;
                    }
                case 7:
                    {
                        tResult = 1;
                        break;
                    }
                case 8:
                    {
                        tResult = 1;
                        break;
                    }
                case 9:
                    {
                        tResult = 1;
                        break;
                    }
                case 10:
                    {
                        tResult = 1;
                        break;
                    }
                case 11:
                    {
                        tResult = 1;
                        break;
                    }
                case 12:
                    {
                        tResult = 1;
                        break;
                    }
                case 13:
                    {
                        tResult = 1;
                        break;
                    }
                case 14:
                    {
                        tResult = 1;
                        break;
                    }
                case 15:
                    {
                        tResult = 1;
                        break;
                    }
                case 16:
                    {
                        tResult = 1;
                        break;
                    }
                case 17:
                    {
                        tResult = 1;
                        break;
                    }
                case 18:
                    {
                        tResult = 1;
                        break;
                    }
                case 19:
                    {
                        tResult = 1;
                        break;
                    }
                case 20:
                    {
                        tResult = 1;
                        break;
                    }
                // tRecBuffer never passes this width to the split or build helpers, because it
                // sends VarPortion by name to the unbounded path.
                case 21:
                    {
                        tResult = 16363;
                        break;
                    }
                default:
                    {
                        tResult = 0;
                        break;
                    }
            }

            return tResult;
        }

        /// <summary>
        /// Reads a field through its property getter by index; an unknown index yields an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string tResult;
            switch (fieldNumber)
            {
                case 0:
                    {
                        tResult = xarIncludeArrest;
                        break;
                    }
                case 1:
                    {
                        tResult = xarIncludeIncidents;
                        break;
                    }
                case 2:
                    {
                        tResult = xarIncludeWarrants;
                        break;
                    }
                case 3:
                    {
                        tResult = xarIncludeFI;
                        break;
                    }
                case 4:
                    {
                        tResult = xarIncludeRO;
                        break;
                    }
                case 5:
                    {
                        tResult = xarIncludeCitations;
                        break;
                    }
                case 6:
                    {
                        tResult = xarIncludeAccidents;
                        break;
                    }
                case 7:
                    {
                        tResult = xarIncludeCaseMgmt;
                        break;
                    }
                case 8:
                    {
                        tResult = xarIncludeSensNarr;
                        break;
                    }
                case 9:
                    {
                        tResult = xarSuppressDOB;
                        break;
                    }
                case 10:
                    {
                        tResult = xarSuppressSSN;
                        break;
                    }
                case 11:
                    {
                        tResult = xarSuppressPhone;
                        break;
                    }
                case 12:
                    {
                        tResult = xarSuppressPolice;
                        break;
                    }
                case 13:
                    {
                        tResult = xarIncludeSexCrimes;
                        break;
                    }
                case 14:
                    {
                        tResult = xarIncludeJuveniles;
                        break;
                    }
                case 15:
                    {
                        tResult = xarIncludeDrugInv;
                        break;
                    }
                case 16:
                    {
                        tResult = xarIncludeUnapproved;
                        break;
                    }
                case 17:
                    {
                        tResult = xarIncludeConfVicWit;
                        break;
                    }
                case 18:
                    {
                        tResult = xarIncludeImages;
                        break;
                    }
                case 19:
                    {
                        tResult = xarIncludeNarrs;
                        break;
                    }
                case 20:
                    {
                        tResult = xarAllowPrintingYN;
                        break;
                    }
                case 21:
                    {
                        tResult = VarPortion;
                        break;
                    }
                default:
                    {
                        tResult = string.Empty;
                        break;
                    }
            }

            return tResult;
        }

        /// <summary>
        /// Writes through the property setter, so the one-character and trim rules apply; an index
        /// with no case is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        xarIncludeArrest = fieldValue;
                        break;
                    }
                case 1:
                    {
                        xarIncludeIncidents = fieldValue;
                        break;
                    }
                case 2:
                    {
                        xarIncludeWarrants = fieldValue;
                        break;
                    }
                case 3:
                    {
                        xarIncludeFI = fieldValue;
                        break;
                    }
                case 4:
                    {
                        xarIncludeRO = fieldValue;
                        break;
                    }
                case 5:
                    {
                        xarIncludeCitations = fieldValue;
                        break;
                    }
                case 6:
                    {
                        xarIncludeAccidents = fieldValue;
                        break;
                    }
                case 7:
                    {
                        xarIncludeCaseMgmt = fieldValue;
                        break;
                    }
                case 8:
                    {
                        xarIncludeSensNarr = fieldValue;
                        break;
                    }
                case 9:
                    {
                        xarSuppressDOB = fieldValue;
                        break;
                    }
                case 10:
                    {
                        xarSuppressSSN = fieldValue;
                        break;
                    }
                case 11:
                    {
                        xarSuppressPhone = fieldValue;
                        break;
                    }
                case 12:
                    {
                        xarSuppressPolice = fieldValue;
                        break;
                    }
                case 13:
                    {
                        xarIncludeSexCrimes = fieldValue;
                        break;
                    }
                case 14:
                    {
                        xarIncludeJuveniles = fieldValue;
                        break;
                    }
                case 15:
                    {
                        xarIncludeDrugInv = fieldValue;
                        break;
                    }
                case 16:
                    {
                        xarIncludeUnapproved = fieldValue;
                        break;
                    }
                case 17:
                    {
                        xarIncludeConfVicWit = fieldValue;
                        break;
                    }
                case 18:
                    {
                        xarIncludeImages = fieldValue;
                        break;
                    }
                case 19:
                    {
                        xarIncludeNarrs = fieldValue;
                        break;
                    }
                case 20:
                    {
                        xarAllowPrintingYN = fieldValue;
                        break;
                    }
                case 21:
                    {
                        VarPortion = fieldValue;
                        break;
                    }

            }

        }

        /// <summary>
        /// Passes an empty string to each field's setter. Flags become " " with AutoTrimFields off
        /// or "" with it on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            // Goes through tSetFieldValue rather than the backing fields, so the setters'
            // trim-or-pad rule decides each cleared value.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's record by reading its tRecBuffer through reflection and
        /// parsing it here. A null source, a different type name or any exception while reading
        /// clears this record instead, by parsing an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Type.Name excludes the namespace, so a same-named class elsewhere passes
                    // this test. GetValue then uses this class's property and throws for an object
                    // of the other type, and the catch turns that into a cleared record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's built string, so the copy carries all 21 flags and
                        // VarPortion, then re-parses it with this instance's AutoTrimFields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record rather than leaving the old values in place.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Parsing an empty string makes the first GetField fail, so every field is reset
                // as tClearRec would do.
                tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Shapes a value of at most one character for a flag setter: Trim when auto-trim is on,
        /// PadRight to fieldLength when it is off. PadRight never shortens, so callers cut longer
        /// input first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string tResult;
            if (_autoTrimFields)
            {
                // This turns " " into "", which the tRecBuffer getter later pads back to one
                // space. The built record is the same either way; only the stored value differs.
                tResult = fieldValue.Trim();
            }
            else
            {
                tResult = fieldValue.PadRight(fieldLength);
            }

            return tResult;
        }

        /// <summary>
        /// Must run before the AddToRecord calls of each build, because the builder field persists
        /// between reads.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive length pads it to that width without cutting longer text;
        /// zero or negative appends it unchanged. Example: ("Y", 3) adds "Y" followed by two
        /// spaces.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // Only reached with a positive width, which the getter in this class never passes.
                _recordToBuild = System.Convert.ToString(_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                // Fixed field takes care of padding for us
                _recordToBuild = System.Convert.ToString(_recordToBuild + field);
            }

        }

        /// <summary>
        /// Must run before the GetField calls of each parse. Position 1 is the first character
        /// because GetField subtracts one for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the rest of the record when fieldLength is
        /// not positive, and advances the cursor.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tResult = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 3 and length 1, this reads the character at
                        // offset 2 and moves the cursor to 4.
                        tResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = System.Convert.ToInt16(_nextStartField + fieldLength);
                        // Once the cursor passes the last character it is set to -1, so later
                        // calls return empty strings instead of failing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Open-ended read used for VarPortion. The cursor is then set to -1
                        // because nothing can follow.
                        tResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record or a read past the end, such as a one-character read from an empty
                // string, lands here. The cursor is set to -1, so every later field also comes
                // back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return tResult;
        }

        /// <summary>
        /// Finishes a build: a record shorter than smallestLength is padded with spaces to exactly
        /// that length, and any other record is returned whole. Example: a 5-character build with
        /// smallestLength 21 returns those 5 characters plus 16 spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tResult = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tResult = _recordToBuild;
                }
            }
            else
            {
                tResult = _recordToBuild;
            }

            return tResult;
        }
    }
}
