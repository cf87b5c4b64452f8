/*
 * Maps one vehicle record to and from a fixed-width text line of 899 characters split into 21
 * columns, and exposes each column as a string property. The tRecBuffer getter walks the columns
 * in index order, pads each value to its width and joins them. The tRecBuffer setter cuts an
 * incoming line at the same widths and passes each piece through the matching property setter. The
 * index-based members share one numbering from 0 to 20, and both directions depend on it, so
 * adding or reordering a column means changing every switch together. AutoTrimFields decides
 * whether stored values keep their padding or are trimmed, and changing it reformats every value
 * already held.
 */
#region Using Directives

using System;


#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record. The build buffer and the parse cursor are instance fields
    /// that every read or write of tRecBuffer reuses and resets.
    /// </summary>
    [global::System.Serializable]
    public class VehScrMEString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width. It equals the sum of the 21 widths in tFieldLength (95 + 5 + 30 + …
        /// + 608 = 899), and GetRecord pads a built line to this length.
        /// </summary>
        private short _fixedRecordLength = 899;
        /// <summary>
        /// Must match the number of cases in the index switches, because the build, parse and clear
        /// loops run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 21;

        /// <summary>
        /// Column values start empty. Each column setter caps its value to the column width, so a
        /// stored value is never longer than its column.
        /// </summary>
        private string _vehicle = String.Empty;
        private string _towedToCode = String.Empty;
        private string _towedToDesc = String.Empty;
        private string _towedByCode = String.Empty;
        private string _towedByDesc = String.Empty;
        private string _damageCodes = String.Empty;
        private string _damageDesc = String.Empty;
        private string _damageEst = String.Empty;
        private string _direction = String.Empty;
        private string _vehicleType = String.Empty;
        private string _operatorCodeNumber = String.Empty;
        private string _licenseStatus = String.Empty;
        private string _licenseRestPerm = String.Empty;
        private string _hazMat = String.Empty;
        private string _regYear = String.Empty;
        private string _colorForAccidentForm = String.Empty;
        private string _preAccidentActions = String.Empty;
        private string _primaryContributingFactor = String.Empty;
        private string _secondaryContributingFactor = String.Empty;
        private string _nonCommercialYN = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// False by default, so a value that fits its column is stored right-padded with spaces to
        /// the full width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Line being parsed by the tRecBuffer setter. GetField slices it from the cursor onward.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will read. A value of -1 means the line
        /// is used up, and every later read returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Line being assembled by the tRecBuffer getter. PrepAddToRecord resets it at the start of
        /// each read, and AddToRecord only appends to it.
        /// </summary>
        private string _recordToBuild;
        #region Constructors
        ///<summary>Initializes a new instance of the VehScrMEString class.</summary>
        public VehScrMEString()
        {
        }
        #endregion // Constructors

        #region IZalveroCommonObject Members
        #region Properties
        /// <summary>
        /// Reassigning tRecBuffer to itself after the flag changes builds a line from the current
        /// values and parses it straight back. Each value therefore passes through its setter under
        /// the new mode. Turning the flag on changes a stored "AB   " into "AB", and turning it off
        /// pads "AB" back out to the column width.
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
                //Refresh field length information.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Number of columns, used as the loop bound for building, parsing and clearing the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Width that the built line is padded up to before it is returned.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Whole record as a single line: reading it builds the line from the properties, and
        /// writing it splits a line into the properties.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempString = string.Empty;
                PrepAddToRecord();
                // No column is named VarPortion, so every column takes the first branch and its
                // value is padded to its own width. AddToRecord gets -1 and appends the padded
                // piece unchanged.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else 
                        if (tFieldName(i) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(i), -1);
                        }
                }
                // Every setter caps its value to the column width and each value is padded here,
                // so the joined line is already exactly 899 characters. GetRecord would pad a
                // shorter line.
                return GetRecord(tFixedRecLen);

            }
            set
            {
                // Points the cursor at position 1. The columns are then read strictly in index
                // order, and that order decides which slice each column receives.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slices are cut by width from the running cursor, not from
                        // tFieldStartPosition. For a 100-character line, Vehicle gets characters
                        // 0–94, TowedToCode gets 95–99, and every later column is empty. A line
                        // that ends partway through a column, such as a 97-character line, leaves
                        // that column and all later ones empty. A null line clears every column.
                        // Characters after position 899 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                        if (tFieldName(i) == "VarPortion")
                        {
                            // Only reached for a column named VarPortion, which would take
                            // everything left on the line.
                            tSetFieldValue(i, GetField(-1));
                        }
                }
            }
        }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// Maps a column index to its column name. An unknown index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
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
                    return "DamageCodes";
                case 6:
                    return "DamageDesc";
                case 7:
                    return "DamageEst";
                case 8:
                    return "Direction";
                case 9:
                    return "VehicleType";
                case 10:
                    return "OperatorCodeNumber";
                case 11:
                    return "LicenseStatus";
                case 12:
                    return "LicenseRestPerm";
                case 13:
                    return "HazMat";
                case 14:
                    return "RegYear";
                case 15:
                    return "ColorForAccidentForm";
                case 16:
                    return "PreAccidentActions";
                case 17:
                    return "PrimaryContributingFactor";
                case 18:
                    return "SecondaryContributingFactor";
                case 19:
                    return "NonCommercialYN";
                case 20:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The match is case-sensitive, and an unknown name gives -1.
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
                case "DamageCodes":
                    return 5;
                case "DamageDesc":
                    return 6;
                case "DamageEst":
                    return 7;
                case "Direction":
                    return 8;
                case "VehicleType":
                    return 9;
                case "OperatorCodeNumber":
                    return 10;
                case "LicenseStatus":
                    return 11;
                case "LicenseRestPerm":
                    return 12;
                case "HazMat":
                    return 13;
                case "RegYear":
                    return 14;
                case "ColorForAccidentForm":
                    return 15;
                case "PreAccidentActions":
                    return 16;
                case "PrimaryContributingFactor":
                    return 17;
                case "SecondaryContributingFactor":
                    return 18;
                case "NonCommercialYN":
                    return 19;
                case "Filler":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, where each offset is the previous offset plus the previous width
        /// (TowedToDesc at 100 = 95 + 5). Building and parsing use widths alone, so these offsets
        /// must be kept in step with tFieldLength by hand. An unknown index gives 0, the same value
        /// as Vehicle.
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
                    return 175;
                case 7:
                    return 225;
                case 8:
                    return 234;
                case 9:
                    return 235;
                case 10:
                    return 237;
                case 11:
                    return 239;
                case 12:
                    return 243;
                case 13:
                    return 273;
                case 14:
                    return 274;
                case 15:
                    return 278;
                case 16:
                    return 284;
                case 17:
                    return 286;
                case 18:
                    return 288;
                case 19:
                    return 290;
                case 20:
                    return 291;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad values when building and to slice the line when parsing. They
        /// add up to 899. An unknown index gives 0.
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
                    return 10;
                case 6:
                    return 50;
                case 7:
                    return 9;
                case 8:
                    return 1;
                case 9:
                    return 2;
                case 10:
                    return 2;
                case 11:
                    return 4;
                case 12:
                    return 30;
                case 13:
                    return 1;
                case 14:
                    return 4;
                case 15:
                    return 6;
                case 16:
                    return 2;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 1;
                case 20:
                    return 608;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back trimmed or padded exactly as they were
        /// stored. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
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
                    return DamageCodes;
                case 6:
                    return DamageDesc;
                case 7:
                    return DamageEst;
                case 8:
                    return Direction;
                case 9:
                    return VehicleType;
                case 10:
                    return OperatorCodeNumber;
                case 11:
                    return LicenseStatus;
                case 12:
                    return LicenseRestPerm;
                case 13:
                    return HazMat;
                case 14:
                    return RegYear;
                case 15:
                    return ColorForAccidentForm;
                case 16:
                    return PreAccidentActions;
                case 17:
                    return PrimaryContributingFactor;
                case 18:
                    return SecondaryContributingFactor;
                case 19:
                    return NonCommercialYN;
                case 20:
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so width capping and the trim mode both apply. An
        /// unknown index is ignored without error. A null value throws NullReferenceException when
        /// the setter reads its length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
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
                    DamageCodes = fieldValue;
                    break;
                case 6:
                    DamageDesc = fieldValue;
                    break;
                case 7:
                    DamageEst = fieldValue;
                    break;
                case 8:
                    Direction = fieldValue;
                    break;
                case 9:
                    VehicleType = fieldValue;
                    break;
                case 10:
                    OperatorCodeNumber = fieldValue;
                    break;
                case 11:
                    LicenseStatus = fieldValue;
                    break;
                case 12:
                    LicenseRestPerm = fieldValue;
                    break;
                case 13:
                    HazMat = fieldValue;
                    break;
                case 14:
                    RegYear = fieldValue;
                    break;
                case 15:
                    ColorForAccidentForm = fieldValue;
                    break;
                case 16:
                    PreAccidentActions = fieldValue;
                    break;
                case 17:
                    PrimaryContributingFactor = fieldValue;
                    break;
                case 18:
                    SecondaryContributingFactor = fieldValue;
                    break;
                case 19:
                    NonCommercialYN = fieldValue;
                    break;
                case 20:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every column to empty through its setter. With AutoTrimFields off, each column
        /// becomes spaces of its width. With it on, each column becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and assigning that line
        /// here, so the values are rebuilt under this instance's AutoTrimFields. The type check
        /// compares simple type names only, not namespaces.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                    }
                    else
                    {
                        // Assigning an empty line makes the first GetField slice fail, so every
                        // column ends empty. The same result follows for a null source and for any
                        // exception raised while reading the source.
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
        #endregion // Methods
        #endregion // IZalveroCommonObject Members

        #region Properties
        /// <summary>
        /// Every column setter follows the same rule. A longer value is cut to the width without
        /// trimming, even when AutoTrimFields is on, so a 100-character vehicle keeps its first 95
        /// characters as they are. A value that fits goes through GetAutoTrimmedField.
        /// </summary>
        public string Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                if (value.Length > 95)
                {
                    _vehicle = value.Substring(0, 95);
                }
                else
                {
                    _vehicle = this.GetAutoTrimmedField(value, 95);
                }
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
                if (value.Length > 5)
                {
                    _towedToCode = value.Substring(0, 5);
                }
                else
                {
                    _towedToCode = this.GetAutoTrimmedField(value, 5);
                }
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
                {
                    _towedToDesc = value.Substring(0, 30);
                }
                else
                {
                    _towedToDesc = this.GetAutoTrimmedField(value, 30);
                }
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
                {
                    _towedByCode = value.Substring(0, 5);
                }
                else
                {
                    _towedByCode = this.GetAutoTrimmedField(value, 5);
                }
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
                {
                    _towedByDesc = value.Substring(0, 30);
                }
                else
                {
                    _towedByDesc = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string DamageCodes
        {
            get
            {
                return _damageCodes;
            }
            set
            {
                if (value.Length > 10)
                {
                    _damageCodes = value.Substring(0, 10);
                }
                else
                {
                    _damageCodes = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string DamageDesc
        {
            get
            {
                return _damageDesc;
            }
            set
            {
                if (value.Length > 50)
                {
                    _damageDesc = value.Substring(0, 50);
                }
                else
                {
                    _damageDesc = this.GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string DamageEst
        {
            get
            {
                return _damageEst;
            }
            set
            {
                if (value.Length > 9)
                {
                    _damageEst = value.Substring(0, 9);
                }
                else
                {
                    _damageEst = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// One-character column: longer input keeps only its first character, and with trimming on
        /// a single space is stored as an empty string.
        /// </summary>
        public string Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                if (value.Length > 1)
                {
                    _direction = value.Substring(0, 1);
                }
                else
                {
                    _direction = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string VehicleType
        {
            get
            {
                return _vehicleType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _vehicleType = value.Substring(0, 2);
                }
                else
                {
                    _vehicleType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string OperatorCodeNumber
        {
            get
            {
                return _operatorCodeNumber;
            }
            set
            {
                if (value.Length > 2)
                {
                    _operatorCodeNumber = value.Substring(0, 2);
                }
                else
                {
                    _operatorCodeNumber = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string LicenseStatus
        {
            get
            {
                return _licenseStatus;
            }
            set
            {
                if (value.Length > 4)
                {
                    _licenseStatus = value.Substring(0, 4);
                }
                else
                {
                    _licenseStatus = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string LicenseRestPerm
        {
            get
            {
                return _licenseRestPerm;
            }
            set
            {
                if (value.Length > 30)
                {
                    _licenseRestPerm = value.Substring(0, 30);
                }
                else
                {
                    _licenseRestPerm = this.GetAutoTrimmedField(value, 30);
                }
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
                if (value.Length > 1)
                {
                    _hazMat = value.Substring(0, 1);
                }
                else
                {
                    _hazMat = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Four-character column, filling offsets 274 to 277 of the line.
        /// </summary>
        public string RegYear
        {
            get
            {
                return _regYear;
            }
            set
            {
                if (value.Length > 4)
                {
                    _regYear = value.Substring(0, 4);
                }
                else
                {
                    _regYear = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ColorForAccidentForm
        {
            get
            {
                return _colorForAccidentForm;
            }
            set
            {
                if (value.Length > 6)
                {
                    _colorForAccidentForm = value.Substring(0, 6);
                }
                else
                {
                    _colorForAccidentForm = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string PreAccidentActions
        {
            get
            {
                return _preAccidentActions;
            }
            set
            {
                if (value.Length > 2)
                {
                    _preAccidentActions = value.Substring(0, 2);
                }
                else
                {
                    _preAccidentActions = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string PrimaryContributingFactor
        {
            get
            {
                return _primaryContributingFactor;
            }
            set
            {
                if (value.Length > 2)
                {
                    _primaryContributingFactor = value.Substring(0, 2);
                }
                else
                {
                    _primaryContributingFactor = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SecondaryContributingFactor
        {
            get
            {
                return _secondaryContributingFactor;
            }
            set
            {
                if (value.Length > 2)
                {
                    _secondaryContributingFactor = value.Substring(0, 2);
                }
                else
                {
                    _secondaryContributingFactor = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        /// <summary>
        /// One-character column at offset 290, just before Filler.
        /// </summary>
        public string NonCommercialYN
        {
            get { return _nonCommercialYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _nonCommercialYN = value.Substring(0, 1);
                }
                else
                {
                    _nonCommercialYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Widest column at 608 characters. It runs from offset 291 to the end of the 899-character
        /// line, so it holds whatever follows the named columns.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 608)
                {
                    _filler = value.Substring(0, 608);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 608);
                }
            }
        }
        #endregion // Properties

        #region Methods
        #region Private Methods

        /// <summary>
        /// Only called with values no longer than fieldLength. Trim removes both leading and
        /// trailing whitespace, so " 12 " becomes "12". Without trimming, "12" in a 4-wide column
        /// becomes "12  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #region Append Record Methods
        /// <summary>
        /// Must run before the first AddToRecord of a build, because AddToRecord only ever appends
        /// to the buffer.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive width pads the piece to that width. A zero or negative width appends the
        /// piece unchanged, which is how tRecBuffer calls it after padding the value itself.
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
        #endregion
        #region Split Record Methods
        /// <summary>
        /// The cursor is 1-based, which is why it starts at 1 and GetField subtracts 1 before
        /// calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters from the cursor and moves the cursor past them.
        /// A non-positive length returns everything left on the line. Once the cursor is -1, every
        /// call returns an empty string.
        /// </summary>
        string GetField(short fieldLength)
        {
            string tempString = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, or when the line
                        // is null. The catch then returns an empty string rather than a partial
                        // slice and marks the line as used up.
                        tempString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor that lands one past the end, such as 900 for an 899-character
                        // line, also marks the line as used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tempString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                tempString = string.Empty;
            }
            return tempString;
        }

        /// <summary>
        /// Pads a line shorter than smallestLength up to that length. A line of equal or greater
        /// length is returned whole, not cut. A non-positive length leaves the line exactly as
        /// built.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string tempString = string.Empty;
            if ((_recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
                    tempString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempString = _recordToBuild;
                }
            }
            else
            {
                tempString = _recordToBuild;
            }
            return tempString;
        }
        #endregion // Split Record Methods
        #endregion // Private Methods

        #region Public Methods
        #region IDisposable Members
        //NO Implementation needed.
        private bool _disposed;

        /// <summary>
        /// Only sets the disposed flag. The instance holds only strings, numbers and flags, so
        /// there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls find the flag already set and do nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }
        #endregion // IDisposable Members
        #endregion // Public Methods
        #endregion // Methods
    }
}
