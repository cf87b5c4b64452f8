using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// NCICImageString -- An NCIC image package object
    /// </summary>
    [Serializable]
    public class NCICImageString : IDisposable, IZalveroCommonObject
    {
        #region Mainline code section
        //Declarations
        private short _fixedRecordLength = 402, _nextStartField;
        /// <summary>
        /// Loops over the fields run from 0 to this count minus one. It must therefore equal the
        /// number of cases in each lookup table below.
        /// </summary>
        private int _fieldCount = 30;
        private bool _autoTrimFields;
        /// <summary>
        /// These are scratch state shared by the build and split helpers. Reading tRecBuffer
        /// overwrites _recordToBuild, so even a read changes the instance, and concurrent reads
        /// from several threads would interleave in the same buffer.
        /// </summary>
        private string _recordToSplit, _recordToBuild;
        /// <summary>
        /// All fields start empty rather than padded, so a new instance returns empty strings from
        /// its properties even with AutoTrimFields off. The record getter still pads them, so a
        /// fresh record is 402 spaces.
        /// </summary>
        private string _iMT_ImageType = string.Empty, _iMN_ImageNCICnumber = string.Empty, _nIC_NCICnumber = string.Empty,
		_dOI_DateOfImage = string.Empty, _imageLen = string.Empty, _nAM = string.Empty, _dOB = string.Empty,
		_rAC_Race = string.Empty, _hGT_Height = string.Empty, _wGT_Weight = string.Empty, _sER_SerialNumber = string.Empty,
		_tYP_ArticleType = string.Empty, _oAN_OwnerAppliedNumber = string.Empty, _vIN = string.Empty, _lIC_RegNumber = string.Empty,
		_lIS_RegState = string.Empty, _vYR_VehYr = string.Empty, _vMA_VehMake = string.Empty, _cAT_Category = string.Empty,
		_bHN_BoatHullNumber = string.Empty, _rEG_BoatRegistrationNumber = string.Empty, _bYR_BoatYr = string.Empty,
		_bMA_BoatMake = string.Empty, _vMO_VehModel = string.Empty, _vST_VehStyle = string.Empty, _bLE_BoatLength = string.Empty,
		_bTY_BoatType = string.Empty, _uTT_UpperTop = string.Empty, _uBT_UpperBottom = string.Empty, _lTT_LowerTop = string.Empty;

        //Constructors
        public NCICImageString()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Indicates whether field values are trimmed instead of padded to their field length.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Writing the record back to itself rebuilds the text from the current fields and
                // splits it again, so every field passes through its setter under the new mode.
                // Switching on trims stored values such as "AB  " to "AB". Switching off pads them
                // back to full width. The flag must be assigned before this line, or the setters
                // would still apply the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of fields in the record.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the fixed length of the text record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets the fixed length text record built from the fields, or splits a text record into the fields.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // The buffer is reset first so each read builds the record from scratch instead of
                // appending to the previous result.
                PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each value is padded to its table width so it lands at the position
                        // listed in tFieldStartPosition. With AutoTrimFields on, a NAM of "ABC"
                        // still takes 30 characters here.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }
                // The widths add up to exactly 402, so the padding in GetRecord only takes effect
                // if the widths change.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // This resets the cursor to the first character, so each assignment splits the new
                // text from its start.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each piece goes through the property setter, so AutoTrimFields decides
                        // whether it is stored trimmed or at full width. A piece missing from a
                        // short record arrives as an empty string and is stored as spaces or as
                        // empty, depending on that flag.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every property below follows the same pattern with its own width. That width must match
        /// the entry for the field in tFieldLength, because the record getter pads but never cuts.
        /// A setter that kept more characters than the table allows would make the built record
        /// longer than 402 and shift every later field.
        /// </summary>
        public string IMT_ImageType
        {
            get { return _iMT_ImageType; }
            set
            {
                // A value longer than the field is cut to its leading characters and returned
                // early, so the cut part is neither trimmed nor padded whatever AutoTrimFields
                // says; "AB" is stored as "A". A null value throws here.
                if (value.Length > 1)
                {
                    _iMT_ImageType = value.Substring(0, 1);
                    return;
                }
                // A value that fits is trimmed when AutoTrimFields is on and right-padded with
                // spaces to the width otherwise. With trimming off, an empty string becomes one
                // space.
                _iMT_ImageType = GetAutoTrimmedField(value, 1);
            }
        }

        public string IMN_ImageNCICnumber
        {
            get { return _iMN_ImageNCICnumber; }
            set
            {
                if (value.Length > 10)
                {
                    _iMN_ImageNCICnumber = value.Substring(0, 10);
                    return;
                }
                _iMN_ImageNCICnumber = GetAutoTrimmedField(value, 10);
            }
        }

        public string NIC_NCICnumber
        {
            get { return _nIC_NCICnumber; }
            set
            {
                if (value.Length > 10)
                {
                    _nIC_NCICnumber = value.Substring(0, 10);
                    return;
                }
                _nIC_NCICnumber = GetAutoTrimmedField(value, 10);
            }
        }

        public string DOI_DateOfImage
        {
            get { return _dOI_DateOfImage; }
            set
            {
                if (value.Length > 8)
                {
                    _dOI_DateOfImage = value.Substring(0, 8);
                    return;
                }
                _dOI_DateOfImage = GetAutoTrimmedField(value, 8);
            }
        }

        public string ImageLen
        {
            get { return _imageLen; }
            set
            {
                if (value.Length > 5)
                {
                    _imageLen = value.Substring(0, 5);
                    return;
                }
                _imageLen = GetAutoTrimmedField(value, 5);
            }
        }

        public string NAM
        {
            get { return _nAM; }
            set
            {
                if (value.Length > 30)
                {
                    _nAM = value.Substring(0, 30);
                    return;
                }
                // With AutoTrimFields off, a short name such as "ABC" is stored as 30 characters,
                // "ABC" followed by 27 spaces.
                _nAM = GetAutoTrimmedField(value, 30);
            }
        }

        public string DOB
        {
            get { return _dOB; }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }
                _dOB = GetAutoTrimmedField(value, 8);
            }
        }

        public string RAC_Race
        {
            get { return _rAC_Race; }
            set
            {
                if (value.Length > 1)
                {
                    _rAC_Race = value.Substring(0, 1);
                    return;
                }
                _rAC_Race = GetAutoTrimmedField(value, 1);
            }
        }

        public string HGT_Height
        {
            get { return _hGT_Height; }
            set
            {
                if (value.Length > 3)
                {
                    _hGT_Height = value.Substring(0, 3);
                    return;
                }
                _hGT_Height = GetAutoTrimmedField(value, 3);
            }
        }

        public string WGT_Weight
        {
            get { return _wGT_Weight; }
            set
            {
                if (value.Length > 3)
                {
                    _wGT_Weight = value.Substring(0, 3);
                    return;
                }
                _wGT_Weight = GetAutoTrimmedField(value, 3);
            }
        }

        public string SER_SerialNumber
        {
            get { return _sER_SerialNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _sER_SerialNumber = value.Substring(0, 20);
                    return;
                }
                _sER_SerialNumber = GetAutoTrimmedField(value, 20);
            }
        }

        public string TYP_ArticleType
        {
            get { return _tYP_ArticleType; }
            set
            {
                if (value.Length > 7)
                {
                    _tYP_ArticleType = value.Substring(0, 7);
                    return;
                }
                _tYP_ArticleType = GetAutoTrimmedField(value, 7);
            }
        }

        public string OAN_OwnerAppliedNumber
        {
            get { return _oAN_OwnerAppliedNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _oAN_OwnerAppliedNumber = value.Substring(0, 20);
                    return;
                }
                _oAN_OwnerAppliedNumber = GetAutoTrimmedField(value, 20);
            }
        }

        public string VIN
        {
            get { return _vIN; }
            set
            {
                if (value.Length > 24)
                {
                    _vIN = value.Substring(0, 24);
                    return;
                }
                _vIN = GetAutoTrimmedField(value, 24);
            }
        }

        public string LIC_RegNumber
        {
            get { return _lIC_RegNumber; }
            set
            {
                if (value.Length > 10)
                {
                    _lIC_RegNumber = value.Substring(0, 10);
                    return;
                }
                _lIC_RegNumber = GetAutoTrimmedField(value, 10);
            }
        }

        public string LIS_RegState
        {
            get { return _lIS_RegState; }
            set
            {
                if (value.Length > 2)
                {
                    _lIS_RegState = value.Substring(0, 2);
                    return;
                }
                _lIS_RegState = GetAutoTrimmedField(value, 2);
            }
        }

        public string VYR_VehYr
        {
            get { return _vYR_VehYr; }
            set
            {
                if (value.Length > 4)
                {
                    _vYR_VehYr = value.Substring(0, 4);
                    return;
                }
                _vYR_VehYr = GetAutoTrimmedField(value, 4);
            }
        }

        public string VMA_VehMake
        {
            get { return _vMA_VehMake; }
            set
            {
                if (value.Length > 24)
                {
                    _vMA_VehMake = value.Substring(0, 24);
                    return;
                }
                _vMA_VehMake = GetAutoTrimmedField(value, 24);
            }
        }

        public string CAT_Category
        {
            get { return _cAT_Category; }
            set
            {
                if (value.Length > 5)
                {
                    _cAT_Category = value.Substring(0, 5);
                    return;
                }
                _cAT_Category = GetAutoTrimmedField(value, 5);
            }
        }

        public string BHN_BoatHullNumber
        {
            get { return _bHN_BoatHullNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _bHN_BoatHullNumber = value.Substring(0, 20);
                    return;
                }
                _bHN_BoatHullNumber = GetAutoTrimmedField(value, 20);
            }
        }

        public string REG_BoatRegistrationNumber
        {
            get { return _rEG_BoatRegistrationNumber; }
            set
            {
                if (value.Length > 8)
                {
                    _rEG_BoatRegistrationNumber = value.Substring(0, 8);
                    return;
                }
                _rEG_BoatRegistrationNumber = GetAutoTrimmedField(value, 8);
            }
        }

        public string BYR_BoatYr
        {
            get { return _bYR_BoatYr; }
            set
            {
                if (value.Length > 4)
                {
                    _bYR_BoatYr = value.Substring(0, 4);
                    return;
                }
                _bYR_BoatYr = GetAutoTrimmedField(value, 4);
            }
        }

        public string BMA_BoatMake
        {
            get { return _bMA_BoatMake; }
            set
            {
                if (value.Length > 24)
                {
                    _bMA_BoatMake = value.Substring(0, 24);
                    return;
                }
                _bMA_BoatMake = GetAutoTrimmedField(value, 24);
            }
        }

        public string VMO_VehModel
        {
            get { return _vMO_VehModel; }
            set
            {
                if (value.Length > 3)
                {
                    _vMO_VehModel = value.Substring(0, 3);
                    return;
                }
                _vMO_VehModel = GetAutoTrimmedField(value, 3);
            }
        }

        public string VST_VehStyle
        {
            get { return _vST_VehStyle; }
            set
            {
                if (value.Length > 2)
                {
                    _vST_VehStyle = value.Substring(0, 2);
                    return;
                }
                _vST_VehStyle = GetAutoTrimmedField(value, 2);
            }
        }

        public string BLE_BoatLength
        {
            get { return _bLE_BoatLength; }
            set
            {
                if (value.Length > 2)
                {
                    _bLE_BoatLength = value.Substring(0, 2);
                    return;
                }
                _bLE_BoatLength = GetAutoTrimmedField(value, 2);
            }
        }

        public string BTY_BoatType
        {
            get { return _bTY_BoatType; }
            set
            {
                if (value.Length > 3)
                {
                    _bTY_BoatType = value.Substring(0, 3);
                    return;
                }
                _bTY_BoatType = GetAutoTrimmedField(value, 3);
            }
        }

        public string UTT_UpperTop
        {
            get { return _uTT_UpperTop; }
            set
            {
                if (value.Length > 47)
                {
                    _uTT_UpperTop = value.Substring(0, 47);
                    return;
                }
                _uTT_UpperTop = GetAutoTrimmedField(value, 47);
            }
        }

        public string UBT_UpperBottom
        {
            get { return _uBT_UpperBottom; }
            set
            {
                if (value.Length > 47)
                {
                    _uBT_UpperBottom = value.Substring(0, 47);
                    return;
                }
                _uBT_UpperBottom = GetAutoTrimmedField(value, 47);
            }
        }

        public string LTT_LowerTop
        {
            get { return _lTT_LowerTop; }
            set
            {
                if (value.Length > 47)
                {
                    _lTT_LowerTop = value.Substring(0, 47);
                    return;
                }
                _lTT_LowerTop = GetAutoTrimmedField(value, 47);
            }
        }
        #endregion Properties

        #region Supporting code section
        #region IDisposable Implementation
        //Private
        private bool _disposed = false;

        //Public
        /// <summary>
        /// Explicitly releases all unmanaged and disposes all managed objects contained with this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //Protected
        /// <summary>
        /// Disposes and closes all local resources.
        /// </summary>
        /// <param name="disposing">Indicates whether the method call comes from a Dispose method (its value is true) or from a finalizer (its value is false)</param>
        /// <remarks>The <c>disposing</c> parameter should be false when called from a finalizer, and true when called from the <c>Dispose</c> method. In other words, it is true when deterministically called and false when non-deterministically called. </remarks>
        private void Dispose(bool disposing)
        {
            // A second call returns at once, so Dispose may be called more than once.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
        }
        #endregion

        #region IZalveroCommonObjects Implementation
        #region Public Methods

        /// <summary>
        /// Returns the name of the field based upon the index into the fields of the object.
        /// </summary>
        /// <param name="fieldNumber">The fieldNumber can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <returns>Returns the name of the class' Property that corresponds to the fieldNumber. Returns am empty string if fieldNumber is invalid</returns>
        public string tFieldName(short fieldNumber)
        {
            // The names equal the property names exactly and follow the same order as the other
            // tables. tFieldByName must give the inverse mapping.
            switch (fieldNumber)
            {
                case 0: // IMT_ImageType
                    return "IMT_ImageType";
                case 1: // IMN_ImageNCICnumber
                    return "IMN_ImageNCICnumber";
                case 2: // NIC_NCICnumber
                    return "NIC_NCICnumber";
                case 3: // DOI_DateOfImage
                    return "DOI_DateOfImage";
                case 4: // ImageLen
                    return "ImageLen";
                case 5: // NAM
                    return "NAM";
                case 6: // DOB
                    return "DOB";
                case 7: // RAC_Race
                    return "RAC_Race";
                case 8: // HGT_Height
                    return "HGT_Height";
                case 9: // WGT_Weight
                    return "WGT_Weight";
                case 10: // SER_SerialNumber
                    return "SER_SerialNumber";
                case 11: // TYP_ArticleType
                    return "TYP_ArticleType";
                case 12: // OAN_OwnerAppliedNumber
                    return "OAN_OwnerAppliedNumber";
                case 13: // VIN
                    return "VIN";
                case 14: // LIC_RegNumber
                    return "LIC_RegNumber";
                case 15: // LIS_RegState
                    return "LIS_RegState";
                case 16: // VYR_VehYr
                    return "VYR_VehYr";
                case 17: // VMA_VehMake
                    return "VMA_VehMake";
                case 18: // CAT_Category
                    return "CAT_Category";
                case 19: // BHN_BoatHullNumber
                    return "BHN_BoatHullNumber";
                case 20: // REG_BoatRegistrationNumber
                    return "REG_BoatRegistrationNumber";
                case 21: // BYR_BoatYr
                    return "BYR_BoatYr";
                case 22: // BMA_BoatMake
                    return "BMA_BoatMake";
                case 23: // VMO_VehModel
                    return "VMO_VehModel";
                case 24: // VST_VehStyle
                    return "VST_VehStyle";
                case 25: // BLE_BoatLength
                    return "BLE_BoatLength";
                case 26: // BTY_BoatType
                    return "BTY_BoatType";
                case 27: // UTT_UpperTop
                    return "UTT_UpperTop";
                case 28: // UBT_UpperBottom
                    return "UBT_UpperBottom";
                case 29: // LTT_LowerTop
                    return "LTT_LowerTop";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Looks up the field name and returns the associated field number.
        /// </summary>
        /// <param name="fieldName">The fieldName can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <returns>Returns the index of the class' Property that corresponds to the fieldName otherwise -1. Returns -1 if fieldNumber is invalid</returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive. Any other text, including null, gives -1.
            switch (fieldName)
            {
                case "IMT_ImageType":
                    return 0;
                case "IMN_ImageNCICnumber":
                    return 1;
                case "NIC_NCICnumber":
                    return 2;
                case "DOI_DateOfImage":
                    return 3;
                case "ImageLen":
                    return 4;
                case "NAM":
                    return 5;
                case "DOB":
                    return 6;
                case "RAC_Race":
                    return 7;
                case "HGT_Height":
                    return 8;
                case "WGT_Weight":
                    return 9;
                case "SER_SerialNumber":
                    return 10;
                case "TYP_ArticleType":
                    return 11;
                case "OAN_OwnerAppliedNumber":
                    return 12;
                case "VIN":
                    return 13;
                case "LIC_RegNumber":
                    return 14;
                case "LIS_RegState":
                    return 15;
                case "VYR_VehYr":
                    return 16;
                case "VMA_VehMake":
                    return 17;
                case "CAT_Category":
                    return 18;
                case "BHN_BoatHullNumber":
                    return 19;
                case "REG_BoatRegistrationNumber":
                    return 20;
                case "BYR_BoatYr":
                    return 21;
                case "BMA_BoatMake":
                    return 22;
                case "VMO_VehModel":
                    return 23;
                case "VST_VehStyle":
                    return 24;
                case "BLE_BoatLength":
                    return 25;
                case "BTY_BoatType":
                    return 26;
                case "UTT_UpperTop":
                    return 27;
                case "UBT_UpperBottom":
                    return 28;
                case "LTT_LowerTop":
                    return 29;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns the start position of the field within the fixed length text record. (Zero-based)
        /// </summary>
        /// <param name="fieldNumber">The fieldNumber can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <returns>Returns the start position of the field denoted by the fieldNumber. Returns 0 if fieldNumber is invalid</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start equals the previous start plus the previous length; for example, NAM at
            // 34 = ImageLen at 29 + 5. The last field, LTT_LowerTop at 355 with length 47, ends at
            // 402, the fixed record length. An unknown index returns 0, which is also the valid
            // start of field 0, so the result alone cannot tell them apart.
            switch (fieldNumber)
            {
                case 0: // IMT_ImageType
                    return 0;
                case 1: // IMN_ImageNCICnumber
                    return 1;
                case 2: // NIC_NCICnumber
                    return 11;
                case 3: // DOI_DateOfImage
                    return 21;
                case 4: // ImageLen
                    return 29;
                case 5: // NAM
                    return 34;
                case 6: // DOB
                    return 64;
                case 7: // RAC_Race
                    return 72;
                case 8: // HGT_Height
                    return 73;
                case 9: // WGT_Weight
                    return 76;
                case 10: // SER_SerialNumber
                    return 79;
                case 11: // TYP_ArticleType
                    return 99;
                case 12: // OAN_OwnerAppliedNumber
                    return 106;
                case 13: // VIN
                    return 126;
                case 14: // LIC_RegNumber
                    return 150;
                case 15: // LIS_RegState
                    return 160;
                case 16: // VYR_VehYr
                    return 162;
                case 17: // VMA_VehMake
                    return 166;
                case 18: // CAT_Category
                    return 190;
                case 19: // BHN_BoatHullNumber
                    return 195;
                case 20: // REG_BoatRegistrationNumber
                    return 215;
                case 21: // BYR_BoatYr
                    return 223;
                case 22: // BMA_BoatMake
                    return 227;
                case 23: // VMO_VehModel
                    return 251;
                case 24: // VST_VehStyle
                    return 254;
                case 25: // BLE_BoatLength
                    return 256;
                case 26: // BTY_BoatType
                    return 258;
                case 27: // UTT_UpperTop
                    return 261;
                case 28: // UBT_UpperBottom
                    return 308;
                case 29: // LTT_LowerTop
                    return 355;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the field length of the field within the fixed length text record.
        /// </summary>
        /// <param name="fieldNumber">The fieldNumber can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <returns>Returns the field length of the field denoted by the fieldNumber. Returns 0 if fieldNumber is invalid</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and splitting and must match the limits in the
            // property setters. An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0: // IMT_ImageType
                    return 1;
                case 1: // IMN_ImageNCICnumber
                    return 10;
                case 2: // NIC_NCICnumber
                    return 10;
                case 3: // DOI_DateOfImage
                    return 8;
                case 4: // ImageLen
                    return 5;
                case 5: // NAM
                    return 30;
                case 6: // DOB
                    return 8;
                case 7: // RAC_Race
                    return 1;
                case 8: // HGT_Height
                    return 3;
                case 9: // WGT_Weight
                    return 3;
                case 10: // SER_SerialNumber
                    return 20;
                case 11: // TYP_ArticleType
                    return 7;
                case 12: // OAN_OwnerAppliedNumber
                    return 20;
                case 13: // VIN
                    return 24;
                case 14: // LIC_RegNumber
                    return 10;
                case 15: // LIS_RegState
                    return 2;
                case 16: // VYR_VehYr
                    return 4;
                case 17: // VMA_VehMake
                    return 24;
                case 18: // CAT_Category
                    return 5;
                case 19: // BHN_BoatHullNumber
                    return 20;
                case 20: // REG_BoatRegistrationNumber
                    return 8;
                case 21: // BYR_BoatYr
                    return 4;
                case 22: // BMA_BoatMake
                    return 24;
                case 23: // VMO_VehModel
                    return 3;
                case 24: // VST_VehStyle
                    return 2;
                case 25: // BLE_BoatLength
                    return 2;
                case 26: // BTY_BoatType
                    return 3;
                case 27: // UTT_UpperTop
                    return 47;
                case 28: // UBT_UpperBottom
                    return 47;
                case 29: // LTT_LowerTop
                    return 47;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the value of the object property that maps to the field specified by the fieldNumber.
        /// </summary>
        /// <param name="fieldNumber">The fieldNumber can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <returns>Returns the value of the object property at fieldNumber. Returns an empty string if fieldNumber is invalid or property does not exist.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // The stored value may be shorter than the field width when AutoTrimFields is on.
            switch (fieldNumber)
            {
                case 0: // IMT_ImageType
                    return IMT_ImageType;
                case 1: // IMN_ImageNCICnumber
                    return IMN_ImageNCICnumber;
                case 2: // NIC_NCICnumber
                    return NIC_NCICnumber;
                case 3: // DOI_DateOfImage
                    return DOI_DateOfImage;
                case 4: // ImageLen
                    return ImageLen;
                case 5: // NAM
                    return NAM;
                case 6: // DOB
                    return DOB;
                case 7: // RAC_Race
                    return RAC_Race;
                case 8: // HGT_Height
                    return HGT_Height;
                case 9: // WGT_Weight
                    return WGT_Weight;
                case 10: // SER_SerialNumber
                    return SER_SerialNumber;
                case 11: // TYP_ArticleType
                    return TYP_ArticleType;
                case 12: // OAN_OwnerAppliedNumber
                    return OAN_OwnerAppliedNumber;
                case 13: // VIN
                    return VIN;
                case 14: // LIC_RegNumber
                    return LIC_RegNumber;
                case 15: // LIS_RegState
                    return LIS_RegState;
                case 16: // VYR_VehYr
                    return VYR_VehYr;
                case 17: // VMA_VehMake
                    return VMA_VehMake;
                case 18: // CAT_Category
                    return CAT_Category;
                case 19: // BHN_BoatHullNumber
                    return BHN_BoatHullNumber;
                case 20: // REG_BoatRegistrationNumber
                    return REG_BoatRegistrationNumber;
                case 21: // BYR_BoatYr
                    return BYR_BoatYr;
                case 22: // BMA_BoatMake
                    return BMA_BoatMake;
                case 23: // VMO_VehModel
                    return VMO_VehModel;
                case 24: // VST_VehStyle
                    return VST_VehStyle;
                case 25: // BLE_BoatLength
                    return BLE_BoatLength;
                case 26: // BTY_BoatType
                    return BTY_BoatType;
                case 27: // UTT_UpperTop
                    return UTT_UpperTop;
                case 28: // UBT_UpperBottom
                    return UBT_UpperBottom;
                case 29: // LTT_LowerTop
                    return LTT_LowerTop;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Sets the object property that maps to the field specified by the fieldNumber.
        /// </summary>
        /// <param name="fieldNumber">The fieldNumber can have the following values:
        /// <para>IMT_ImageType = 0 <br />IMN_ImageNCICnumber = 1 <br />NIC_NCICnumber = 2 <br />DOI_DateOfImage = 3 <br />ImageLen = 4 <br />NAM = 5 <br />DOB = 6 <br />RAC_Race = 7 <br />HGT_Height = 8 <br />WGT_Weight = 9 <br />SER_SerialNumber = 10 <br />TYP_ArticleType = 11 <br />OAN_OwnerAppliedNumber = 12 <br />VIN = 13 <br />LIC_RegNumber = 14 <br />LIS_RegState = 15 <br />VYR_VehYr = 16 <br />VMA_VehMake = 17 <br />CAT_Category = 18 <br />BHN_BoatHullNumber = 19 <br />REG_BoatRegistrationNumber = 20 <br />BYR_BoatYr = 21 <br />BMA_BoatMake = 22 <br />VMO_VehModel = 23 <br />VST_VehStyle = 24 <br />BLE_BoatLength = 25 <br />BTY_BoatType = 26 <br />UTT_UpperTop = 27 <br />UBT_UpperBottom = 28 <br />LTT_LowerTop = 29</para>
        /// </param>
        /// <param name="fieldValue">The fieldValue is assigned to the object property at fieldNumber. Nothing occurs if fieldNumber is invalid or property does not exist</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown index is ignored without error. A null fieldValue throws inside the
            // property setter.
            switch (fieldNumber)
            {
                case 0: // IMT_ImageType
                    IMT_ImageType = fieldValue;
                    break;
                case 1: // IMN_ImageNCICnumber
                    IMN_ImageNCICnumber = fieldValue;
                    break;
                case 2: // NIC_NCICnumber
                    NIC_NCICnumber = fieldValue;
                    break;
                case 3: // DOI_DateOfImage
                    DOI_DateOfImage = fieldValue;
                    break;
                case 4: // ImageLen
                    ImageLen = fieldValue;
                    break;
                case 5: // NAM
                    NAM = fieldValue;
                    break;
                case 6: // DOB
                    DOB = fieldValue;
                    break;
                case 7: // RAC_Race
                    RAC_Race = fieldValue;
                    break;
                case 8: // HGT_Height
                    HGT_Height = fieldValue;
                    break;
                case 9: // WGT_Weight
                    WGT_Weight = fieldValue;
                    break;
                case 10: // SER_SerialNumber
                    SER_SerialNumber = fieldValue;
                    break;
                case 11: // TYP_ArticleType
                    TYP_ArticleType = fieldValue;
                    break;
                case 12: // OAN_OwnerAppliedNumber
                    OAN_OwnerAppliedNumber = fieldValue;
                    break;
                case 13: // VIN
                    VIN = fieldValue;
                    break;
                case 14: // LIC_RegNumber
                    LIC_RegNumber = fieldValue;
                    break;
                case 15: // LIS_RegState
                    LIS_RegState = fieldValue;
                    break;
                case 16: // VYR_VehYr
                    VYR_VehYr = fieldValue;
                    break;
                case 17: // VMA_VehMake
                    VMA_VehMake = fieldValue;
                    break;
                case 18: // CAT_Category
                    CAT_Category = fieldValue;
                    break;
                case 19: // BHN_BoatHullNumber
                    BHN_BoatHullNumber = fieldValue;
                    break;
                case 20: // REG_BoatRegistrationNumber
                    REG_BoatRegistrationNumber = fieldValue;
                    break;
                case 21: // BYR_BoatYr
                    BYR_BoatYr = fieldValue;
                    break;
                case 22: // BMA_BoatMake
                    BMA_BoatMake = fieldValue;
                    break;
                case 23: // VMO_VehModel
                    VMO_VehModel = fieldValue;
                    break;
                case 24: // VST_VehStyle
                    VST_VehStyle = fieldValue;
                    break;
                case 25: // BLE_BoatLength
                    BLE_BoatLength = fieldValue;
                    break;
                case 26: // BTY_BoatType
                    BTY_BoatType = fieldValue;
                    break;
                case 27: // UTT_UpperTop
                    UTT_UpperTop = fieldValue;
                    break;
                case 28: // UBT_UpperBottom
                    UBT_UpperBottom = fieldValue;
                    break;
                case 29: // LTT_LowerTop
                    LTT_LowerTop = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears all the field values.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, cleared fields hold spaces of their full width, not empty
            // strings.
            for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }
        /// <summary>
        /// Copies the record of another object of the same type into this object.
        /// </summary>
        /// <param name="sourceRecObj">The object to copy from. The record is cleared if it is null or of another type.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source falls to the else branch below and clears this record.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The PropertyInfo is taken from this object's type. For a different type
                        // that only shares the simple name, GetValue throws and the catch below
                        // clears the record. The copy travels through the record text, so values
                        // are re-padded or trimmed by this object's AutoTrimFields, not the
                        // source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                // Any failure while copying leaves this record cleared rather than partly copied.
                // Clearing works by splitting an empty string: the first Substring fails, and
                // every field is then set to an empty value.
                tRecBuffer = string.Empty;
            }
        }
        #endregion Public Methods

        #region Private Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim also removes leading whitespace, so " 12" is stored as "12" and lands
                // left-aligned in the record.
                return fieldValue.Trim();
            }
            // PadRight never shortens; the property setters have already cut longer values before
            // calling here.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
                return;
            }
            // The record getter passes -1 after padding the value itself, so the value is appended
            // as given.
            _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts one before calling Substring. A value
            // of -1 marks that the record is used up.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // With the cursor at -1, every further field returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Fields are read one after another from a moving cursor, and
                        // tFieldStartPosition is never consulted. Positions therefore come only
                        // from the running sum of tFieldLength. Changing one length shifts every
                        // later field when splitting, and the start table has to be kept in step
                        // by hand.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor is past the last character it becomes -1, so later calls
                        // return an empty string instead of throwing. A 402-character record
                        // leaves the cursor at 403, which is exactly this case. Characters beyond
                        // position 402 in a longer record are never read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the record is too short to hold the whole field, and also
                // when the record is null. The partly present field is dropped rather than cut.
                // Because the cursor is now -1, every later field also comes back empty. For a
                // 100-character record, fields up to SER_SerialNumber (ending at 99) are read,
                // while TYP_ArticleType and everything after it come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            // A built record shorter than the given length is padded with spaces up to it. A
            // longer one is returned whole, never cut. A length of zero or less returns the text
            // as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
        #endregion Private Methods
        #endregion IZalveroCommonObjects Implementation
        #endregion Supporting code section
    }
}
