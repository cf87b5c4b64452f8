/*
 * Holds one fixed-width text record of 906 characters split into 24 string fields, and converts
 * between the whole record and those fields. Field names, widths and 0-based start offsets are
 * kept in parallel switch methods indexed 0 to 23. The generic accessors tGetFieldValue and
 * tSetFieldValue route through the typed properties, so every write is cut to the field width and
 * then either trimmed or right-padded, depending on AutoTrimFields. Reading tRecBuffer joins the
 * padded fields through the _recordToBuild helpers, while writing it walks the string left to
 * right with a 1-based cursor in _nextStartField and passes each slice to the setters. tClearRec,
 * tClone and the AutoTrimFields setter are all built on these two paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Type Readable for VehScrNHString
    /// </summary>
    [Serializable]
    public class VehScrNHString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Marks that Dispose has run; the object holds only strings, numbers and flags, so
        /// disposal releases nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// False by default, so setters right-pad values to full width; when true, setters trim
        /// values instead, and the padding is added only when tRecBuffer is built.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so every stored field
                // is re-run through its property setter under the new mode. Turning trimming on
                // strips the padding from stored fields, and turning it off pads them back to
                // width; leading spaces removed while trimming was on are not restored.
                tRecBuffer = tRecBuffer;
            }
        }

        #region Member Field Definitions

        /// <summary>
        /// Length of the assembled record, equal to the sum of the 24 field widths (95 + 5 + 30 +
        /// ... + 593 = 906); GetRecord pads a shorter build up to it.
        /// </summary>
        private const Int16 _FIXED_RECORD_LENGTH             = 906;
        private       Int16 _fixedRecordLength               = _FIXED_RECORD_LENGTH;
        /// <summary>
        /// Loops in tClearRec and tRecBuffer run indices 0 to 23 from this count, so it must match
        /// the cases in the switch methods.
        /// </summary>
        private const Int32 _FIELD_COUNT                     = 24;
        private       int   _fieldCount                      = _FIELD_COUNT;

        /// <summary>
        /// Backing fields in record order, index 0 to 23; the trailing number is the width each
        /// setter cuts or pads to, and it equals tFieldLength for the same index. Starting values
        /// are empty, not padded.
        /// </summary>
        private       String _vehicle                        = String.Empty;             // 95
        private       String _towedToCode                    = String.Empty;             // 5
        private       String _towedToDesc                    = String.Empty;             // 30
        private       String _towedByCode                    = String.Empty;             // 5
        private       String _towedByDesc                    = String.Empty;             // 30
        private       String _direction                      = String.Empty;             // 2
        private       String _priorAction                    = String.Empty;             // 2
        private       String _contributingFactors            = String.Empty;             // 2
        private       String _vehType                        = String.Empty;             // 2
        private       String _defects                        = String.Empty;             // 2
        private       String _trailer                        = String.Empty;             // 95
        private       String _hazMat                         = String.Empty;             // 1
        private       String _commercial                     = String.Empty;             // 1
        private       String _hazmatCode                     = String.Empty;             // 10
        private       String _mVRrecom                       = String.Empty;             // 1
        private       String _summond                        = String.Empty;             // 1
        private       String _restrictComplied               = String.Empty;             // 1
        private       String _arrested                       = String.Empty;             // 1
        private       String _physicalCondition              = String.Empty;             // 2
        private       String _visionObscurement              = String.Empty;             // 2
        private       String _chargedWith                    = String.Empty;             // 20
        private       String _insuranceCard                  = String.Empty;             // 1
        private       String _pointofImpact                  = String.Empty;             // 2
        /// <summary>
        /// The last and widest field, starting at offset 313 and running to the end of the record
        /// (313 + 593 = 906).
        /// </summary>
        private       String _filler                         = String.Empty;             // 593

        #endregion

        #region Field Properties

        public string Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                // A value over the width is cut to its first 95 characters with no trimming, even
                // when AutoTrimFields is on; a shorter value goes through GetAutoTrimmedField. The
                // value must not be null, since its Length is read first. Every setter below
                // follows this pattern with its own width.
                if (value.Length > 95)
                    _vehicle = value.Substring(0, 95);
                else
                    _vehicle = GetAutoTrimmedField(value, 95);
            }
        }
        public string TowedToCode
        {
            get
            {
                return _towedToCode;
            }
            set
            {
                // Five-character code: "ABCDEFG" is stored as "ABCDE", and "AB" is stored as "AB
                // " when trimming is off.
                if (value.Length > 5)
                    _towedToCode = value.Substring(0, 5);
                else
                    _towedToCode = GetAutoTrimmedField(value, 5);
            }
        }
        public string TowedToDesc
        {
            get
            {
                return _towedToDesc;
            }
            set
            {
                if (value.Length > 30)
                    _towedToDesc = value.Substring(0, 30);
                else
                    _towedToDesc = GetAutoTrimmedField(value, 30);
            }
        }
        public string TowedByCode
        {
            get
            {
                return _towedByCode;
            }
            set
            {
                if (value.Length > 5)
                    _towedByCode = value.Substring(0, 5);
                else
                    _towedByCode = GetAutoTrimmedField(value, 5);
            }
        }
        public string TowedByDesc
        {
            get
            {
                return _towedByDesc;
            }
            set
            {
                if (value.Length > 30)
                    _towedByDesc = value.Substring(0, 30);
                else
                    _towedByDesc = GetAutoTrimmedField(value, 30);
            }
        }
        public string Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                // Two-character field: "N" becomes "N " untrimmed or "N" trimmed, while "NEX"
                // becomes "NE" either way.
                if (value.Length > 2)
                    _direction = value.Substring(0, 2);
                else
                    _direction = GetAutoTrimmedField(value, 2);
            }
        }
        public string PriorAction
        {
            get
            {
                return _priorAction;
            }
            set
            {
                if (value.Length > 2)
                    _priorAction = value.Substring(0, 2);
                else
                    _priorAction = GetAutoTrimmedField(value, 2);
            }
        }
        public string ContributingFactors
        {
            get
            {
                return _contributingFactors;
            }
            set
            {
                if (value.Length > 2)
                    _contributingFactors = value.Substring(0, 2);
                else
                    _contributingFactors = GetAutoTrimmedField(value, 2);
            }
        }
        public string VehType
        {
            get
            {
                return _vehType;
            }
            set
            {
                if (value.Length > 2)
                    _vehType = value.Substring(0, 2);
                else
                    _vehType = GetAutoTrimmedField(value, 2);
            }
        }
        public string Defects
        {
            get
            {
                return _defects;
            }
            set
            {
                if (value.Length > 2)
                    _defects = value.Substring(0, 2);
                else
                    _defects = GetAutoTrimmedField(value, 2);
            }
        }
        public string Trailer
        {
            get
            {
                return _trailer;
            }
            set
            {
                // Same 95-character width as Vehicle, at offsets 175 to 269 of the record.
                if (value.Length > 95)
                    _trailer = value.Substring(0, 95);
                else
                    _trailer = GetAutoTrimmedField(value, 95);
            }
        }
        public string HazMat
        {
            get
            {
                return _hazMat;
            }
            set
            {
                // Single-character field, so any longer value keeps only its first character.
                if (value.Length > 1)
                    _hazMat = value.Substring(0, 1);
                else
                    _hazMat = GetAutoTrimmedField(value, 1);
            }
        }
        public string Commercial
        {
            get
            {
                return _commercial;
            }
            set
            {
                if (value.Length > 1)
                    _commercial = value.Substring(0, 1);
                else
                    _commercial = GetAutoTrimmedField(value, 1);
            }
        }
        public string HazmatCode
        {
            get
            {
                return _hazmatCode;
            }
            set
            {
                if (value.Length > 10)
                    _hazmatCode = value.Substring(0, 10);
                else
                    _hazmatCode = GetAutoTrimmedField(value, 10);
            }
        }
        public string MVRrecom
        {
            get
            {
                return _mVRrecom;
            }
            set
            {
                if (value.Length > 1)
                    _mVRrecom = value.Substring(0, 1);
                else
                    _mVRrecom = GetAutoTrimmedField(value, 1);
            }
        }
        public string Summond
        {
            get
            {
                return _summond;
            }
            set
            {
                if (value.Length > 1)
                    _summond = value.Substring(0, 1);
                else
                    _summond = GetAutoTrimmedField(value, 1);
            }
        }
        public string RestrictComplied
        {
            get
            {
                return _restrictComplied;
            }
            set
            {
                if (value.Length > 1)
                    _restrictComplied = value.Substring(0, 1);
                else
                    _restrictComplied = GetAutoTrimmedField(value, 1);
            }
        }
        public string Arrested
        {
            get
            {
                return _arrested;
            }
            set
            {
                if (value.Length > 1)
                    _arrested = value.Substring(0, 1);
                else
                    _arrested = GetAutoTrimmedField(value, 1);
            }
        }
        public string PhysicalCondition
        {
            get
            {
                return _physicalCondition;
            }
            set
            {
                if (value.Length > 2)
                    _physicalCondition = value.Substring(0, 2);
                else
                    _physicalCondition = GetAutoTrimmedField(value, 2);
            }
        }
        public string VisionObscurement
        {
            get
            {
                return _visionObscurement;
            }
            set
            {
                if (value.Length > 2)
                    _visionObscurement = value.Substring(0, 2);
                else
                    _visionObscurement = GetAutoTrimmedField(value, 2);
            }
        }
        public string ChargedWith
        {
            get
            {
                return _chargedWith;
            }
            set
            {
                // Twenty characters at offsets 290 to 309; longer text is cut, not rejected.
                if (value.Length > 20)
                    _chargedWith = value.Substring(0, 20);
                else
                    _chargedWith = GetAutoTrimmedField(value, 20);
            }
        }
        public string InsuranceCard
        {
            get
            {
                return _insuranceCard;
            }
            set
            {
                if (value.Length > 1)
                    _insuranceCard = value.Substring(0, 1);
                else
                    _insuranceCard = GetAutoTrimmedField(value, 1);
            }
        }
        public string PointofImpact
        {
            get
            {
                return _pointofImpact;
            }
            set
            {
                if (value.Length > 2)
                    _pointofImpact = value.Substring(0, 2);
                else
                    _pointofImpact = GetAutoTrimmedField(value, 2);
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
                // Filler is set through tRecBuffer like any other field, so text at offsets 313 to
                // 905 of an incoming record is kept and written back out.
                if (value.Length > 593)
                    _filler = value.Substring(0, 593);
                else
                    _filler = GetAutoTrimmedField(value, 593);
            }
        }

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Leaves every field as an empty string, so getters return "" rather than padded values
        /// until a setter, tClearRec or tRecBuffer runs; tRecBuffer still yields 906 spaces because
        /// its getter pads each field.
        /// </summary>
        public VehScrNHString()
        {
        }

        /// <summary>
        /// Marks the object disposed and suppresses finalization; nothing else is released, and the
        /// fields stay readable and writable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing)
        {
            // Guards against repeat calls, so a second Dispose changes nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region  IZalveroCommonObject Interface Members

        /// <summary>
        /// Maps a field index to its property name in record-layout order; any index outside 0 to
        /// 23 gives an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Vehicle";
                case 1:
                    return "TowedToCode";
                case 2:
                    return "TowedToDesc";
                case 3:
                    return "TowedByCode";
                case 4:
                    return "TowedByDesc";
                case 5:
                    return "Direction";
                case 6:
                    return "PriorAction";
                case 7:
                    return "ContributingFactors";
                case 8:
                    return "VehType";
                case 9:
                    return "Defects";
                case 10:
                    return "Trailer";
                case 11:
                    return "HazMat";
                case 12:
                    return "Commercial";
                case 13:
                    return "HazmatCode";
                case 14:
                    return "MVRrecom";
                case 15:
                    return "Summond";
                case 16:
                    return "RestrictComplied";
                case 17:
                    return "Arrested";
                case 18:
                    return "PhysicalCondition";
                case 19:
                    return "VisionObscurement";
                case 20:
                    return "ChargedWith";
                case 21:
                    return "InsuranceCard";
                case 22:
                    return "PointofImpact";
                case 23:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName, matching the exact, case-sensitive property name: "Trailer" gives
        /// 10, while "trailer" or any unknown name gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Vehicle":
                    return 0;
                case "TowedToCode":
                    return 1;
                case "TowedToDesc":
                    return 2;
                case "TowedByCode":
                    return 3;
                case "TowedByDesc":
                    return 4;
                case "Direction":
                    return 5;
                case "PriorAction":
                    return 6;
                case "ContributingFactors":
                    return 7;
                case "VehType":
                    return 8;
                case "Defects":
                    return 9;
                case "Trailer":
                    return 10;
                case "HazMat":
                    return 11;
                case "Commercial":
                    return 12;
                case "HazmatCode":
                    return 13;
                case "MVRrecom":
                    return 14;
                case "Summond":
                    return 15;
                case "RestrictComplied":
                    return 16;
                case "Arrested":
                    return 17;
                case "PhysicalCondition":
                    return 18;
                case "VisionObscurement":
                    return 19;
                case "ChargedWith":
                    return 20;
                case "InsuranceCard":
                    return 21;
                case "PointofImpact":
                    return 22;
                case "Filler":
                    return 23;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns the 0-based offset of a field, each one the previous offset plus the previous
        /// width: TowedToDesc (2) starts at 95 + 5 = 100, and Filler (23) starts at 290 + 20 + 1 +
        /// 2 = 313.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 95;
                case 2:
                    return 100;
                case 3:
                    return 130;
                case 4:
                    return 135;
                case 5:
                    return 165;
                case 6:
                    return 167;
                case 7:
                    return 169;
                case 8:
                    return 171;
                case 9:
                    return 173;
                case 10:
                    return 175;
                case 11:
                    return 270;
                case 12:
                    return 271;
                case 13:
                    return 272;
                case 14:
                    return 282;
                case 15:
                    return 283;
                case 16:
                    return 284;
                case 17:
                    return 285;
                case 18:
                    return 286;
                case 19:
                    return 288;
                case 20:
                    return 290;
                case 21:
                    return 310;
                case 22:
                    return 311;
                case 23:
                    return 313;
                default:
                    // An unknown index also gives 0, the same as Vehicle, so callers must check
                    // the index range or look for the length of 0 from tFieldLength.
                    return 0;
            }
        }
        /// <summary>
        /// Field widths by index; these agree with the setter widths, and parsing in tRecBuffer
        /// depends on them, so changing one means changing the setter, the start offsets and
        /// _FIXED_RECORD_LENGTH together.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 95;
                case 1:
                    return 5;
                case 2:
                    return 30;
                case 3:
                    return 5;
                case 4:
                    return 30;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 2;
                case 10:
                    return 95;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 10;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 20;
                case 21:
                    return 1;
                case 22:
                    return 2;
                case 23:
                    return 593;
                default:
                    // Zero marks an unknown index.
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, which is padded to width only if it was set with
        /// AutoTrimFields off; unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return Vehicle;
                case 1:
                    return TowedToCode;
                case 2:
                    return TowedToDesc;
                case 3:
                    return TowedByCode;
                case 4:
                    return TowedByDesc;
                case 5:
                    return Direction;
                case 6:
                    return PriorAction;
                case 7:
                    return ContributingFactors;
                case 8:
                    return VehType;
                case 9:
                    return Defects;
                case 10:
                    return Trailer;
                case 11:
                    return HazMat;
                case 12:
                    return Commercial;
                case 13:
                    return HazmatCode;
                case 14:
                    return MVRrecom;
                case 15:
                    return Summond;
                case 16:
                    return RestrictComplied;
                case 17:
                    return Arrested;
                case 18:
                    return PhysicalCondition;
                case 19:
                    return VisionObscurement;
                case 20:
                    return ChargedWith;
                case 21:
                    return InsuranceCard;
                case 22:
                    return PointofImpact;
                case 23:
                    return Filler;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Assigns through the typed property so cutting and padding or trimming apply; an index
        /// outside 0 to 23 matches no case, and the call then changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Vehicle = fieldValue;
                    break;
                case 1:
                    TowedToCode = fieldValue;
                    break;
                case 2:
                    TowedToDesc = fieldValue;
                    break;
                case 3:
                    TowedByCode = fieldValue;
                    break;
                case 4:
                    TowedByDesc = fieldValue;
                    break;
                case 5:
                    Direction = fieldValue;
                    break;
                case 6:
                    PriorAction = fieldValue;
                    break;
                case 7:
                    ContributingFactors = fieldValue;
                    break;
                case 8:
                    VehType = fieldValue;
                    break;
                case 9:
                    Defects = fieldValue;
                    break;
                case 10:
                    Trailer = fieldValue;
                    break;
                case 11:
                    HazMat = fieldValue;
                    break;
                case 12:
                    Commercial = fieldValue;
                    break;
                case 13:
                    HazmatCode = fieldValue;
                    break;
                case 14:
                    MVRrecom = fieldValue;
                    break;
                case 15:
                    Summond = fieldValue;
                    break;
                case 16:
                    RestrictComplied = fieldValue;
                    break;
                case 17:
                    Arrested = fieldValue;
                    break;
                case 18:
                    PhysicalCondition = fieldValue;
                    break;
                case 19:
                    VisionObscurement = fieldValue;
                    break;
                case 20:
                    ChargedWith = fieldValue;
                    break;
                case 21:
                    InsuranceCard = fieldValue;
                    break;
                case 22:
                    PointofImpact = fieldValue;
                    break;
                case 23:
                    Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off, each
        /// field becomes spaces of its width (Vehicle holds 95 spaces); with it on, each field
        /// holds an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            // Clears destination record and then clones source record to destination record
            try
            {
                if (!(sourceRecObj == null))
                {
                    // Types are compared by simple Name only. The source's tRecBuffer is then read
                    // by reflection through this type's property, so a source that shares the name
                    // but not the type throws and falls into the catch, which clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copying through the full record string copies all 24 fields at once,
                        // re-parsed under this object's AutoTrimFields setting, so a trimmed
                        // source becomes padded here if this object does not trim.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record makes the first GetField call fail and stop
                        // the cursor, so every field is set to empty, the same result as
                        // tClearRec.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        /// <summary>
        /// Returns 24 from _FIELD_COUNT, re-read at each loop check in tClearRec and tRecBuffer.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// 906, the length GetRecord pads a built record up to.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The whole record as one string: reading builds it from the fields, and writing splits a
        /// string into them. tClone and the AutoTrimFields setter both work through it.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets _recordToBuild so each read starts from an empty string rather than
                // appending to the last build.
                PrepAddToRecord();
                Int16 i;
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is padded to its width before being appended, so a trimmed "AB"
                    // in TowedToCode still takes five places and the next field starts at offset
                    // 100; a field named VarPortion would be appended as stored.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // Because setters cap each field at its width, the padded pieces add up to exactly
                // 906 characters; GetRecord only pads a shorter build and never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //split the incoming [ record ] into pieces which are meaningful to the C# object
                PrepGetField(value);
                Int16 i;
                // Widths from tFieldLength drive the cursor. For a 100-character string, Vehicle
                // takes characters 0 to 94 and TowedToCode takes 95 to 99; every later field reads
                // as empty and is then padded or left empty by its setter. Characters past 906 are
                // ignored.
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fixed fields take exactly their width, while a field named VarPortion would
                    // take everything left through GetField(-1).
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        #endregion


        #region Helper Methods

        /// <summary>
        /// Trims both ends when AutoTrimFields is on, so "  AB " becomes "AB"; otherwise it pads on
        /// the right only, so "AB" becomes "AB   " for width 5. Callers pass only values no longer
        /// than the width, so nothing is cut here.
        /// </summary>
        private string GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            // Prepatory method to get set to build a C# object based record (string)
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive length pads the field first; tRecBuffer pads each field itself and passes -1,
        /// so the field is appended unchanged.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // Method appends the incomming field into the record already being processed.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
                _recordToBuild += field;
        }
        /// <summary>
        /// The string being parsed by GetField, set by PrepGetField at the start of each tRecBuffer
        /// write.
        /// </summary>
        private String _recordToSplit = String.Empty;
        private void PrepGetField(string entireRecord)
        {
            // Prepatory method to get set to deconstruct a C# object based record (string)
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so 1 means the first character; GetField subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }
        /// <summary>
        /// Position of the next character to read, 1-based, or -1 once the record is used up or a
        /// read has failed; any value of 0 or less makes GetField return empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; once the cursor is at
        /// -1, every later call returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            // Method returns a field from the processed record.
            String readField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    // there are fields remaining to parse out
                    if (fieldLength > 0)
                    {
                        // parsing a normal (fixedwidth) field
                        readField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After Vehicle the cursor moves from 1 to 96, which is offset 95, the
                        // start of TowedToCode.
                        _nextStartField += fieldLength;
                        // trap for if there is nothing left to parse out
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // parsing a variable length field is the last field
                        readField = _recordToSplit.Substring(_nextStartField - 1);
                        // Reading the rest of the string ends parsing, so any later fields read as
                        // empty.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failed read stops parsing, including a field that runs past the end of a
                // short record or a null record. For a 97-character record, TowedToCode gets ""
                // instead of its two available characters, and so do all later fields.
                _nextStartField = -1;
                readField = String.Empty;
            }
            return readField;
        }
        /// <summary>
        /// The record built by the tRecBuffer getter; PrepAddToRecord clears it and AddToRecord
        /// grows it.
        /// </summary>
        private String _recordToBuild = String.Empty;
        /// <summary>
        /// Returns the built record padded on the right to smallestLength if it is shorter. A
        /// record already that long or longer is returned unchanged, and a length of 0 or less pads
        /// nothing.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            // Built record is complete return it to the caller as a string value.
            string buildRecord = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    buildRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    buildRecord = _recordToBuild;
            }
            else
            {
                buildRecord = _recordToBuild;
            }
            return buildRecord;
        }
        #endregion
    }
}
