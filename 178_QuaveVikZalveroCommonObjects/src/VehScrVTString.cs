/*
 * Holds one 904-character fixed-width vehicle record as 26 string fields, and converts between
 * those fields and the flat record text. Each property setter caps a value at its field width,
 * then either pads it with spaces or trims it, depending on AutoTrimFields. The numbered methods
 * tFieldName, tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue all share one
 * 0-to-25 field order. tRecBuffer walks that order either to join the fields, each padded to
 * width, or to cut an incoming record back into them. Building uses _recordToBuild, and splitting
 * uses _recordToSplit with the _nextStartField cursor, so these scratch fields carry state between
 * helper calls within a single tRecBuffer get or set.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    // ReSharper disable InconsistentNaming
    using System;

    /// <summary>
    /// Because the class is marked Serializable, every instance field is serialized, including the
    /// scratch fields used while building or splitting a record.
    /// </summary>
    [Serializable]
    public class VehScrVTString : IDisposable, IZalveroCommonObject
    {
        #region Module Level Variables
        /// <summary>
        /// Set by Dispose and read only inside Dispose(bool); no property or method checks it, so
        /// the instance stays usable after disposal.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the 26 widths from tFieldLength (95 + 5 + 30 + ... + 20 + 608 = 904),
        /// so a record built from all fields fills it exactly; the tRecBuffer getter pads up to
        /// this length.
        /// </summary>
        private readonly short _fixedRecordLength = 904;
        /// <summary>
        /// Matches the 26 entries in FieldNames and the cases 0 through 25 in each numbered switch;
        /// tClearRec and both tRecBuffer loops run from 0 to this count minus one.
        /// </summary>
        private readonly int _fieldCount = 26;
        /// <summary>
        /// False by default, so setters pad values to full width; when true, setters store values
        /// with leading and trailing whitespace removed.
        /// </summary>
        private bool _autoTrimFields;
        #endregion

        #region Our Field Variables
        /// <summary>
        /// Every backing field starts as an unpadded empty string; padding appears only once a
        /// value is assigned through a setter, tClearRec or tRecBuffer.
        /// </summary>
        private string _vehicle = string.Empty;
        private string _towedToCode = string.Empty;
        private string _towedToDesc = string.Empty;
        private string _towedByCode = string.Empty;
        private string _towedByDesc = string.Empty;
        private string _cycleCC = string.Empty;
        private string _damageEst = string.Empty;
        private string _schlBusType = string.Empty;
        private string _directionofTravel = string.Empty;
        private string _defects1 = string.Empty;
        private string _defects2 = string.Empty;
        private string _estimatedSpeed = string.Empty;
        private string _yrsDrivingExp = string.Empty;
        private string _mosDrivingExp = string.Empty;
        private string _yearOfDriverEd = string.Empty;
        private string _restrictions = string.Empty;
        private string _opCondition = string.Empty;
        private string _typeofTest = string.Empty;
        private string _pctContents = string.Empty;
        private string _courtAction = string.Empty;
        private string _violations = string.Empty;
        private string _trailerDamageEST = string.Empty;
        private string _commercial = string.Empty;
        private string _hazMat = string.Empty;
        private string _hazmatName = string.Empty;
        private string _filler = string.Empty;
        #endregion

        // ReSharper disable RedundantNameQualifier
        #region Our Field Names and Attributes
        private static readonly string[] FieldNames =
        {
            "Vehicle",
            "TowedToCode",
            "TowedToDesc",
            "TowedByCode",
            "TowedByDesc",
            "CycleCC",
            "DamageEst",
            "SchlBusType",
            "DirectionofTravel",
            "Defects1",
            "Defects2",
            "EstimatedSpeed",
            "YrsDrivingExp",
            "MosDrivingExp",
            "YearOfDriverEd",
            "Restrictions",
            "OpCondition",
            "TypeofTest",
            "PctContents",
            "CourtAction",
            "Violations",
            "TrailerDamageEST",
            "Commercial",
            "HazMat",
            "HazmatName",
            "Filler"
        };
        #endregion
        // ReSharper restore RedundantNameQualifier

        #region Constructor and Dispose Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes anything, and it just sets the flag; there is nothing to
        /// release for either value of disposing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Our Field Properties
        /// <summary>
        /// Field 0, 95 characters at offsets 0 to 94. A longer value is cut to its first 95
        /// characters and stored untrimmed even when AutoTrimFields is on; a shorter value goes
        /// through GetAutoTrimmedField. With trimming off, "FORD" becomes "FORD" plus 91 spaces;
        /// with it on, " FORD " becomes "FORD". A null value throws at value.Length.
        /// </summary>
        public string Vehicle
        {
            get { return _vehicle; }
            set
            {
                if (value.Length > 95)
                {
                    _vehicle = value.Substring(0, 95);
                    return;
                }
                _vehicle = GetAutoTrimmedField(value, 95);
            }
        }

        /// <summary>
        /// Field 1, 5 characters at offsets 95 to 99; the same cut, pad and trim rules as Vehicle
        /// apply.
        /// </summary>
        public string TowedToCode
        {
            get { return _towedToCode; }
            set
            {
                if (value.Length > 5)
                {
                    _towedToCode = value.Substring(0, 5);
                    return;
                }
                _towedToCode = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 2, 30 characters at offsets 100 to 129.
        /// </summary>
        public string TowedToDesc
        {
            get { return _towedToDesc; }
            set
            {
                if (value.Length > 30)
                {
                    _towedToDesc = value.Substring(0, 30);
                    return;
                }
                _towedToDesc = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// Field 3, 5 characters at offsets 130 to 134.
        /// </summary>
        public string TowedByCode
        {
            get { return _towedByCode; }
            set
            {
                if (value.Length > 5)
                {
                    _towedByCode = value.Substring(0, 5);
                    return;
                }
                _towedByCode = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 4, 30 characters at offsets 135 to 164.
        /// </summary>
        public string TowedByDesc
        {
            get { return _towedByDesc; }
            set
            {
                if (value.Length > 30)
                {
                    _towedByDesc = value.Substring(0, 30);
                    return;
                }
                _towedByDesc = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// Field 5, 4 characters at offsets 165 to 168; "12345" is stored as "1234".
        /// </summary>
        public string CycleCC
        {
            get { return _cycleCC; }
            set
            {
                if (value.Length > 4)
                {
                    _cycleCC = value.Substring(0, 4);
                    return;
                }
                _cycleCC = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 6, 9 characters at offsets 169 to 177.
        /// </summary>
        public string DamageEst
        {
            get { return _damageEst; }
            set
            {
                if (value.Length > 9)
                {
                    _damageEst = value.Substring(0, 9);
                    return;
                }
                _damageEst = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// Field 7, 2 characters at offsets 178 to 179.
        /// </summary>
        public string SchlBusType
        {
            get { return _schlBusType; }
            set
            {
                if (value.Length > 2)
                {
                    _schlBusType = value.Substring(0, 2);
                    return;
                }
                _schlBusType = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 8, a single character at offset 180; any longer value keeps only its first
        /// character.
        /// </summary>
        public string DirectionofTravel
        {
            get { return _directionofTravel; }
            set
            {
                if (value.Length > 1)
                {
                    _directionofTravel = value.Substring(0, 1);
                    return;
                }
                _directionofTravel = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 9, 2 characters at offsets 181 to 182.
        /// </summary>
        public string Defects1
        {
            get { return _defects1; }
            set
            {
                if (value.Length > 2)
                {
                    _defects1 = value.Substring(0, 2);
                    return;
                }
                _defects1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 10, 2 characters at offsets 183 to 184.
        /// </summary>
        public string Defects2
        {
            get { return _defects2; }
            set
            {
                if (value.Length > 2)
                {
                    _defects2 = value.Substring(0, 2);
                    return;
                }
                _defects2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 11, 2 characters at offsets 185 to 186; a value like "105" is stored as "10".
        /// </summary>
        public string EstimatedSpeed
        {
            get { return _estimatedSpeed; }
            set
            {
                if (value.Length > 2)
                {
                    _estimatedSpeed = value.Substring(0, 2);
                    return;
                }
                _estimatedSpeed = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 12, 2 characters at offsets 187 to 188.
        /// </summary>
        public string YrsDrivingExp
        {
            get { return _yrsDrivingExp; }
            set
            {
                if (value.Length > 2)
                {
                    _yrsDrivingExp = value.Substring(0, 2);
                    return;
                }
                _yrsDrivingExp = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 13, 2 characters at offsets 189 to 190.
        /// </summary>
        public string MosDrivingExp
        {
            get { return _mosDrivingExp; }
            set
            {
                if (value.Length > 2)
                {
                    _mosDrivingExp = value.Substring(0, 2);
                    return;
                }
                _mosDrivingExp = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 14, 4 characters at offsets 191 to 194.
        /// </summary>
        public string YearOfDriverEd
        {
            get { return _yearOfDriverEd; }
            set
            {
                if (value.Length > 4)
                {
                    _yearOfDriverEd = value.Substring(0, 4);
                    return;
                }
                _yearOfDriverEd = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 15, 10 characters at offsets 195 to 204.
        /// </summary>
        public string Restrictions
        {
            get { return _restrictions; }
            set
            {
                if (value.Length > 10)
                {
                    _restrictions = value.Substring(0, 10);
                    return;
                }
                _restrictions = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 16, 2 characters at offsets 205 to 206.
        /// </summary>
        public string OpCondition
        {
            get { return _opCondition; }
            set
            {
                if (value.Length > 2)
                {
                    _opCondition = value.Substring(0, 2);
                    return;
                }
                _opCondition = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 17, 2 characters at offsets 207 to 208.
        /// </summary>
        public string TypeofTest
        {
            get { return _typeofTest; }
            set
            {
                if (value.Length > 2)
                {
                    _typeofTest = value.Substring(0, 2);
                    return;
                }
                _typeofTest = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 18, 10 characters at offsets 209 to 218.
        /// </summary>
        public string PctContents
        {
            get { return _pctContents; }
            set
            {
                if (value.Length > 10)
                {
                    _pctContents = value.Substring(0, 10);
                    return;
                }
                _pctContents = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 19, a single character at offset 219.
        /// </summary>
        public string CourtAction
        {
            get { return _courtAction; }
            set
            {
                if (value.Length > 1)
                {
                    _courtAction = value.Substring(0, 1);
                    return;
                }
                _courtAction = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 20, 45 characters at offsets 220 to 264.
        /// </summary>
        public string Violations
        {
            get { return _violations; }
            set
            {
                if (value.Length > 45)
                {
                    _violations = value.Substring(0, 45);
                    return;
                }
                _violations = GetAutoTrimmedField(value, 45);
            }
        }

        /// <summary>
        /// Field 21, 9 characters at offsets 265 to 273.
        /// </summary>
        public string TrailerDamageEST
        {
            get { return _trailerDamageEST; }
            set
            {
                if (value.Length > 9)
                {
                    _trailerDamageEST = value.Substring(0, 9);
                    return;
                }
                _trailerDamageEST = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// Field 22, a single character at offset 274.
        /// </summary>
        public string Commercial
        {
            get { return _commercial; }
            set
            {
                if (value.Length > 1)
                {
                    _commercial = value.Substring(0, 1);
                    return;
                }
                _commercial = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 23, a single character at offset 275.
        /// </summary>
        public string HazMat
        {
            get { return _hazMat; }
            set
            {
                if (value.Length > 1)
                {
                    _hazMat = value.Substring(0, 1);
                    return;
                }
                _hazMat = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 24, 20 characters at offsets 276 to 295.
        /// </summary>
        public string HazmatName
        {
            get { return _hazmatName; }
            set
            {
                if (value.Length > 20)
                {
                    _hazmatName = value.Substring(0, 20);
                    return;
                }
                _hazmatName = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 25, the last field: 608 characters at offsets 296 to 903, which brings the record
        /// to exactly 904.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 608)
                {
                    _filler = value.Substring(0, 608);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 608);
            }
        }
        #endregion

        #region Our Field Methods
        /// <summary>
        /// Indexes FieldNames only for 0 through 25; any other number, including a negative one,
        /// returns an empty string instead of throwing an index exception.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // ReSharper disable RedundantCaseLabel
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                    // ReSharper restore RedundantCaseLabel
                    return FieldNames[fieldNumber];

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matches names exactly and case-sensitively; an unknown, differently cased or null name
        /// falls to default and returns -1. The numbers are the inverse of tFieldName, so
        /// tFieldName(tFieldByName("Vehicle")) gives "Vehicle".
        /// </summary>
        public short tFieldByName(string fieldName)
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

                case "CycleCC":
                    return 5;

                case "DamageEst":
                    return 6;

                case "SchlBusType":
                    return 7;

                case "DirectionofTravel":
                    return 8;

                case "Defects1":
                    return 9;

                case "Defects2":
                    return 10;

                case "EstimatedSpeed":
                    return 11;

                case "YrsDrivingExp":
                    return 12;

                case "MosDrivingExp":
                    return 13;

                case "YearOfDriverEd":
                    return 14;

                case "Restrictions":
                    return 15;

                case "OpCondition":
                    return 16;

                case "TypeofTest":
                    return 17;

                case "PctContents":
                    return 18;

                case "CourtAction":
                    return 19;

                case "Violations":
                    return 20;

                case "TrailerDamageEST":
                    return 21;

                case "Commercial":
                    return 22;

                case "HazMat":
                    return 23;

                case "HazmatName":
                    return 24;

                case "Filler":
                    return 25;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are zero-based, and each one is the previous start plus the previous width:
        /// field 2 starts at 95 + 5 = 100. An unknown number returns 0, the same as field 0, so
        /// callers must check the range first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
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
                    return 169;

                case 7:
                    return 178;

                case 8:
                    return 180;

                case 9:
                    return 181;

                case 10:
                    return 183;

                case 11:
                    return 185;

                case 12:
                    return 187;

                case 13:
                    return 189;

                case 14:
                    return 191;

                case 15:
                    return 195;

                case 16:
                    return 205;

                case 17:
                    return 207;

                case 18:
                    return 209;

                case 19:
                    return 219;

                case 20:
                    return 220;

                case 21:
                    return 265;

                case 22:
                    return 274;

                case 23:
                    return 275;

                case 24:
                    return 276;

                case 25:
                    return 296;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths equal the caps used in the property setters. An unknown number returns 0,
        /// which tRecBuffer would treat as padding to nothing.
        /// </summary>
        public short tFieldLength(short fieldNumber)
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
                    return 4;

                case 6:
                    return 9;

                case 7:
                    return 2;

                case 8:
                    return 1;

                case 9:
                    return 2;

                case 10:
                    return 2;

                case 11:
                    return 2;

                case 12:
                    return 2;

                case 13:
                    return 2;

                case 14:
                    return 4;

                case 15:
                    return 10;

                case 16:
                    return 2;

                case 17:
                    return 2;

                case 18:
                    return 10;

                case 19:
                    return 1;

                case 20:
                    return 45;

                case 21:
                    return 9;

                case 22:
                    return 1;

                case 23:
                    return 1;

                case 24:
                    return 20;

                case 25:
                    return 608;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, padded or trimmed according to the AutoTrimFields setting in
        /// force when it was assigned; an unknown number returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // ReSharper disable SwitchStatementMissingSomeCases
            switch (fieldNumber)
            // ReSharper restore SwitchStatementMissingSomeCases
            {
                // ReSharper disable RedundantCaseLabel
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
                    return CycleCC;

                case 6:
                    return DamageEst;

                case 7:
                    return SchlBusType;

                case 8:
                    return DirectionofTravel;

                case 9:
                    return Defects1;

                case 10:
                    return Defects2;

                case 11:
                    return EstimatedSpeed;

                case 12:
                    return YrsDrivingExp;

                case 13:
                    return MosDrivingExp;

                case 14:
                    return YearOfDriverEd;

                case 15:
                    return Restrictions;

                case 16:
                    return OpCondition;

                case 17:
                    return TypeofTest;

                case 18:
                    return PctContents;

                case 19:
                    return CourtAction;

                case 20:
                    return Violations;

                case 21:
                    return TrailerDamageEST;

                case 22:
                    return Commercial;

                case 23:
                    return HazMat;

                case 24:
                    return HazmatName;

                case 25:
                    return Filler;
                    // ReSharper restore RedundantCaseLabel

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so truncation and padding or trimming apply just
        /// as with direct assignment. An unknown number is ignored without error, and a null
        /// fieldValue throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            // ReSharper restore SwitchStatementMissingSomeCases
            {
                // ReSharper disable RedundantCaseLabel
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
                    CycleCC = fieldValue;
                    break;

                case 6:
                    DamageEst = fieldValue;
                    break;

                case 7:
                    SchlBusType = fieldValue;
                    break;

                case 8:
                    DirectionofTravel = fieldValue;
                    break;

                case 9:
                    Defects1 = fieldValue;
                    break;

                case 10:
                    Defects2 = fieldValue;
                    break;

                case 11:
                    EstimatedSpeed = fieldValue;
                    break;

                case 12:
                    YrsDrivingExp = fieldValue;
                    break;

                case 13:
                    MosDrivingExp = fieldValue;
                    break;

                case 14:
                    YearOfDriverEd = fieldValue;
                    break;

                case 15:
                    Restrictions = fieldValue;
                    break;

                case 16:
                    OpCondition = fieldValue;
                    break;

                case 17:
                    TypeofTest = fieldValue;
                    break;

                case 18:
                    PctContents = fieldValue;
                    break;

                case 19:
                    CourtAction = fieldValue;
                    break;

                case 20:
                    Violations = fieldValue;
                    break;

                case 21:
                    TrailerDamageEST = fieldValue;
                    break;

                case 22:
                    Commercial = fieldValue;
                    break;

                case 23:
                    HazMat = fieldValue;
                    break;

                case 24:
                    HazmatName = fieldValue;
                    break;

                case 25:
                    Filler = fieldValue;
                    break;
                    // ReSharper restore RedundantCaseLabel
            }
        }

        /// <summary>
        /// Assigning an empty string leaves each field full of spaces when trimming is off, or
        /// empty when it is on; either way, tRecBuffer then yields 904 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by round-tripping the whole record text, so the source's values are re-split and
        /// passed through this instance's setters under this instance's AutoTrimFields, not the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared. A same-named type from another
                    // namespace passes this check, but the property is looked up on this class, so
                    // GetValue throws and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reading the source's tRecBuffer builds its 904-character record, and
                        // assigning it here splits that record into this instance's 26 fields.
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // With an empty buffer, the first GetField throws inside its own catch, so
                        // every field is reset exactly as tClearRec would reset it.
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
                // Any failure while reflecting on or splitting the source also leaves this record
                // cleared rather than half copied.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Support Methods
        /// <summary>
        /// Only values no longer than fieldLength reach this method, so PadRight never shortens a
        /// value. Trim strips whitespace from both ends, so "  12 " becomes "12".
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
        /// Switching the mode re-applies it to the values already stored, not only to later
        /// assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter pads every field to its width and joins them; the setter then
                // re-splits the result and passes each part through its setter under the new flag.
                // A trimmed Vehicle of "FORD" becomes "FORD" plus 91 spaces when the flag is
                // turned off, and returns to "FORD" when it is turned on again.
                tRecBuffer = tRecBuffer;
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

        #region Record Buffer get and set Methods
        /// <summary>
        /// The getter always pads each part to its width, so field positions in the record stay
        /// fixed whether values are stored trimmed or padded.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the builder; without this, the text from the previous read would stay in
                // front of the new record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here, so AddToRecord gets -1 and appends the text
                        // unchanged. Setters keep each value within its width, so the 26 parts add
                        // up to 904 characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads any shortfall up to 904; a built record of exactly 904 characters is
                // returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            // The setter consumes the input in field order, one width at a time. With a
            // 100-character input, Vehicle gets characters 0 to 94 and TowedToCode gets 95 to 99;
            // the cursor then passes the end, so the other 24 fields get empty strings, which
            // their setters pad or leave empty. Characters beyond 904 are ignored.
            set
            {
                // Resets the cursor to the first character; it must run before any GetField call,
                // or splitting would continue from a previous record's position.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Build Exact Length Record methods (add trailing spaces)
        private void PrepAddToRecord()
        {
            // Shares its state with AddToRecord and GetRecord, so these three steps must run in
            // this order within a single getter call.
            _recordToBuild = string.Empty;
        }

        // ReSharper disable TooManyDeclarations
        // ReSharper restore ParameterHidesMemberOrLocalFunction
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads without ever cutting; zero or a negative length appends the
            // text as given, which is the case the tRecBuffer getter uses.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        #endregion

        #region Split Exact Length Record methods
        private void PrepGetField(string entireRecord)
        {
            // The cursor is one-based, which is why GetField subtracts one before calling
            // Substring.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Holds the one-based position of the next unread character; -1 means the input is used up
        /// or a read failed, and every later GetField then returns an empty string.
        /// </summary>
        private short _nextStartField;

        private string GetField(short fieldLength)
        {
            // ReSharper disable RedundantVerbatimPrefix
            // ReSharper restore TooManyDeclarations
            string field = string.Empty;
            // ReSharper restore RedundantVerbatimPrefix

            try
            {
                // Once the cursor is -1, field keeps its empty initial value and no Substring is
                // attempted.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the remaining input is shorter than fieldLength,
                        // or when the record is null; the catch below handles both cases.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a full 904-character record, the cursor reaches 905 after Filler
                        // and becomes -1. A cursor equal to the length still points at the last
                        // unread character, which is why the test uses greater-than.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end of
                        // the input.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marks the input as used up, so this field and every later one come back empty
                // instead of from misaligned positions. For example, with a 97-character input,
                // TowedToCode and all later fields become empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        #endregion

        #region Build Variable Length Record methods
        /// <summary>
        /// Both scratch fields are instance state, so one build or split must finish before another
        /// starts on the same instance.
        /// </summary>
        private string _recordToBuild = string.Empty;
        private string _recordToSplit;

        /// <summary>
        /// Pads a shorter record up to smallestLength, and the following Substring leaves the
        /// padded string unchanged. A record at or beyond that length, or any record when
        /// smallestLength is zero or negative, is returned as built and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            // ReSharper disable TooManyDeclarations
            string building = string.Empty;
            // ReSharper restore TooManyDeclarations

            // Is field length variable or fixed?
            if (_recordToBuild.Length < smallestLength)
            {
                // if fixed, reset record buffer to fixed length & return fixed length record buffer
                if (smallestLength > 0)
                {
                    // ReSharper disable TooManyDeclarations
                    building = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                    // ReSharper restore TooManyDeclarations
                }
                else
                {
                    building = _recordToBuild;
                }
            }
            else
            {
                building = _recordToBuild;
            }
            return building;
        }
        #endregion
        #endregion
    }
}
