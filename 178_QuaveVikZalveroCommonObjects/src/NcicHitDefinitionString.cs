/*
 * Holds one fixed-width 51-character record of seven text fields and converts it both ways.
 * Reading tRecBuffer joins the fields, each padded to its width. Assigning tRecBuffer cuts the
 * string into consecutive slices and passes each slice through its property setter. The numbered
 * switch methods (name, index, offset, width, get, set) form one field table that the build,
 * split, clear and clone loops walk by index 0 to 6, so a field change means updating every switch
 * and the count. Setters enforce each width: longer input is cut, and shorter input is padded or,
 * with AutoTrimFields on, trimmed.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class NcicHitDefinitionString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the widths in tFieldLength (six 1-character fields plus 45 for Filler = 51);
        /// GetRecord pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength      = 51;
        /// <summary>
        /// Upper bound for the index loops in tRecBuffer and tClearRec; it must equal the number of
        /// cases the switch methods answer, here indices 0 through 6.
        /// </summary>
        private int   _fieldCount             =  7;

        private string _enableNcicHitYN       = string.Empty;
        private string _fullName              = string.Empty;
        private string _sex                   = string.Empty;
        private string _race                  = string.Empty;
        private string _fullDOB               = string.Empty;
        private string _dOBMMYYYY             = string.Empty;
        private string _filler                = string.Empty;

        private bool   _disposed              = false;
        private bool   _autoTrimFields        = false;

        /// <summary>
        /// Parsing state: the whole string being split, which GetField reads from _nextStartField
        /// onward.
        /// </summary>
        private string _recordToSplit         = string.Empty;
        /// <summary>
        /// One-based cursor into _recordToSplit. PrepGetField sets it to 1, and GetField sets it to
        /// -1 once the string is used up or a slice fails, after which every further read yields an
        /// empty string.
        /// </summary>
        private short  _nextStartField        = 0;
        /// <summary>
        /// Building state: PrepAddToRecord empties it and AddToRecord appends to it before
        /// GetRecord returns it.
        /// </summary>
        private string _recordToBuild         = string.Empty;

        #region Constructors

        public NcicHitDefinitionString()
        {
        }

        #endregion



        #region Interface Members

        #region Properties
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Reading the buffer and writing it back rebuilds the record and re-splits it
                // through every setter, so the new mode applies to values already held; e.g.
                // turning trimming on sends a Filler of "ab" padded to 45 back through the setter,
                // which trims it to "ab".
                tRecBuffer      = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string rtnRec   = string.Empty;

                // The scratch buffer must be reset first, or this build would be appended to the
                // previous one.
                PrepAddToRecord();

                for (short iFldNum = 0; iFldNum <= (tFieldCount - 1); iFldNum++)
                {
                    if (tFieldName(iFldNum) != "VarPortion")
                    {
                        // Each value is padded to its width here because AddToRecord gets -1 and
                        // appends as-is; with trimming on, a held Sex of "" still contributes one
                        // space, so later fields keep their offsets.
                        AddToRecord(tGetFieldValue(iFldNum).PadRight(tFieldLength(iFldNum)), -1);
                    }
                    else if (tFieldName(iFldNum) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(iFldNum), -1);
                    }
                }

                // After the setters no field exceeds its width, so the joined string is exactly 51
                // characters and GetRecord returns it unchanged.
                rtnRec = GetRecord(tFixedRecLen);
                return (rtnRec);
            }
            set
            {
                // Splitting walks the fields in index order, each taking the next tFieldLength
                // characters; a null buffer makes the first slice throw inside GetField, so every
                // field is set empty.
                PrepGetField(value);

                for (short iFldNum = 0; iFldNum <= (tFieldCount - 1); iFldNum++)
                {
                    if (tFieldName(iFldNum) != "VarPortion")
                    {
                        // E.g. "YMFW" gives EnableNcicHitYN "Y", FullName "M", Sex "F", Race "W";
                        // the cursor then passes the end and becomes -1, so FullDOB onward receive
                        // empty strings and their setters pad or keep them empty.
                        tSetFieldValue(iFldNum, GetField(tFieldLength(iFldNum)));
                    }
                    else if (tFieldName(iFldNum) == "VarPortion")
                    {
                        tSetFieldValue(iFldNum, GetField(-1));
                    }
                }
            }
        }

        public string EnableNcicHitYN
        {
            get
            {
                return _enableNcicHitYN;
            }
            set
            {
                // A null value throws NullReferenceException here. Longer input keeps only its
                // first character; shorter input goes to GetAutoTrimmedField, so "" becomes " "
                // with trimming off and stays "" with it on.
                if (value.Length > 1)
                {
                    _enableNcicHitYN = value.Substring(0, 1);
                }
                else
                {
                    _enableNcicHitYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                // Width 1, matching tFieldLength(1): a value such as "Smith" is stored as "S".
                if (value.Length > 1)
                {
                    _fullName = value.Substring(0, 1);
                }
                else
                {
                    _fullName = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                // Same one-character rule, matching tFieldLength(2).
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Race
        {
            get
            {
                return _race;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string FullDOB
        {
            get
            {
                return _fullDOB;
            }
            set
            {
                // Width 1, matching tFieldLength(4), so a longer value keeps only its first
                // character.
                if (value.Length > 1)
                {
                    _fullDOB = value.Substring(0, 1);
                }
                else
                {
                    _fullDOB = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DOBMMYYYY
        {
            get
            {
                return _dOBMMYYYY;
            }
            set
            {
                if (value.Length > 1)
                {
                    _dOBMMYYYY = value.Substring(0, 1);
                }
                else
                {
                    _dOBMMYYYY = GetAutoTrimmedField(value, 1);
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
                // Width 45 matches tFieldLength(6); a 50-character value keeps its first 45, and a
                // 10-character value is padded to 45 unless trimming is on.
                if (value.Length > 45)
                {
                    _filler = value.Substring(0, 45);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 45);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Index-to-name half of the field table; any index outside 0–6 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "EnableNcicHitYN";

                case 1:
                    return "FullName";

                case 2:
                    return "Sex";

                case 3:
                    return "Race";

                case 4:
                    return "FullDOB";

                case 5:
                    return "DOBMMYYYY";

                case 6:
                    return "Filler";

                default :
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName; matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "EnableNcicHitYN":
                    return 0;

                case "FullName":
                    return 1;

                case "Sex":
                    return 2;

                case "Race":
                    return 3;

                case "FullDOB":
                    return 4;

                case "DOBMMYYYY":
                    return 5;

                case "Filler":
                    return 6;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the sum of the preceding widths (Filler starts at 6, after
        /// six 1-character fields). The build and split code do not read these and instead walk the
        /// fields in order, so offsets and widths must be changed together.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 1;

                case 2:
                    return 2;

                case 3:
                    return 3;

                case 4:
                    return 4;

                case 5:
                    return 5;

                case 6:
                    return 6;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad on build and to slice on split; they add up to 51, the value of
        /// _fixedRecordLength. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;

                case 1:
                    return 1;

                case 2:
                    return 1;

                case 3:
                    return 1;

                case 4:
                    return 1;

                case 5:
                    return 1;

                case 6:
                    return 45;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back exactly as the setters stored them; an
        /// unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.EnableNcicHitYN;

                case 1:
                    return this.FullName;

                case 2:
                    return this.Sex;

                case 3:
                    return this.Race;

                case 4:
                    return this.FullDOB;

                case 5:
                    return this.DOBMMYYYY;

                case 6:
                    return this.Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes go through the property setters, so widths and the trim mode apply; an unknown
        /// index matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.EnableNcicHitYN = fieldValue;
                    break;

                case 1:
                    this.FullName = fieldValue;
                    break;

                case 2:
                    this.Sex = fieldValue;
                    break;

                case 3:
                    this.Race = fieldValue;
                    break;

                case 4:
                    this.FullDOB = fieldValue;
                    break;

                case 5:
                    this.DOBMMYYYY = fieldValue;
                    break;

                case 6:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With trimming off each field becomes spaces of its width, and with it on each becomes an
        /// empty string; the tRecBuffer getter yields 51 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short iFldNum = 0; iFldNum <= (this.tFieldCount - 1); iFldNum++)
            {
                tSetFieldValue(iFldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its tRecBuffer string into this one. A null
        /// source, a type with a different name, or any failure leaves this record cleared, as if
        /// given an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, so a same-named type from another
                    // namespace passes; reading the property through this type's PropertyInfo then
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        string tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        // The local shares the property's name, so this. is needed to assign the
                        // property rather than the local.
                        this.tRecBuffer = tRecBuffer;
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

        #endregion

        /// <summary>
        /// Normalizes a value no longer than its width: trims both ends when AutoTrimFields is on,
        /// otherwise pads on the right to fieldLength; e.g. " x " for Filler becomes "x" or " x "
        /// plus 42 spaces.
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
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece before appending; zero or negative appends it
        /// unchanged, which is how tRecBuffer calls it after padding the piece itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Fixed Length Field
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            // Variable Length Field
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Must run before the first GetField call; it stores the string and puts the cursor on the
        /// first character, counting from 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor; a positive length takes exactly that
        /// many characters, and zero or less takes the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    // Fixed Length Field
                    if (fieldLength > 0)
                    {
                        // The 1-based cursor becomes a 0-based index: with the cursor at 7 and
                        // length 45, the slice is characters 6 through 50, which needs a string of
                        // at least 51.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor past the end marks the string as consumed; for a 51-character
                        // record the cursor is 52 after Filler and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    // Variable Length Field
                    else
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice running past the end, or a null string, throws; the field reads as empty
                // and the cursor stops all later reads.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Pads a shorter record with spaces up to smallestLength; a record of that length or
        /// longer is returned unchanged, and a non-positive smallestLength never pads.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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

        #region IDisposable Members
        /// <summary>
        /// Only marks the instance as disposed; no other member checks the flag, so the record
        /// stays usable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion
    }
}
