/*
 * Holds one fixed-width text record of 29 string fields and converts between the whole
 * 331-character string and its fields. Setting tRecBuffer slices the input left to right with the
 * PrepGetField/GetField cursor and passes each slice to the matching property setter, which
 * truncates it and then trims or pads it. Reading tRecBuffer pads each stored value to its width
 * and joins them in field order through PrepAddToRecord, AddToRecord and GetRecord. The switch
 * tables tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
 * tSetFieldValue share field numbers 0 to 28, so a layout change must be made in each of them and
 * in the matching property's width.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the class is serializable, the parse and build scratch fields (_recordToSplit,
    /// _nextStartField, _recordToBuild) are serialized together with the field values.
    /// </summary>
    [Serializable]
    public class FlNcicQwString : IDisposable, IZalveroCommonObject
    {
        #region Variable declarations

        /// <summary>
        /// Only Dispose(bool) reads or sets this flag; no other member checks it, so the instance
        /// keeps working after Dispose.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, the property setters trim values that fit their width instead of
        /// right-padding them to it; the default false stores values space-padded.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The record currently being sliced by GetField; only PrepGetField assigns it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField read starts; -1 means the
        /// record is used up or a read failed, and every later GetField then returns an empty
        /// string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// The record under construction; PrepAddToRecord empties it and AddToRecord appends to it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of the 29 widths in tFieldLength: the last field starts at 321 and is 10
        /// wide, and 321 + 10 = 331, so a built record is exactly this long.
        /// </summary>
        const short _fixedRecordLength = 331;
        /// <summary>
        /// Field numbers 0 to 28 in every switch table correspond to this count, and every loop
        /// runs from 0 to tFieldCount - 1.
        /// </summary>
        const int _fieldCount = 29;
        /// <summary>
        /// The backing values start as empty strings, not padded ones; reading tRecBuffer on a
        /// fresh instance still yields 331 spaces because the getter pads each field.
        /// </summary>
        string _msgKey = string.Empty;
        string _senderOri = string.Empty;
        string _firstName = string.Empty;
        string _middleName = string.Empty;
        string _lastName = string.Empty;
        string _suffixName = string.Empty;
        string _ncicNumber = string.Empty;
        string _fcicProcessNumber = string.Empty;
        string _originatingCaseNumber = string.Empty;
        string _dOB = string.Empty;
        string _sex = string.Empty;
        string _race = string.Empty;
        string _fbiNumber = string.Empty;
        string _miscNumber = string.Empty;
        string _sSN = string.Empty;
        string _operatorLicNumber = string.Empty;
        string _licPlateNumber = string.Empty;
        string _licPlateState = string.Empty;
        string _vin = string.Empty;
        string _vehMake = string.Empty;
        string _serialNumber = string.Empty;
        string _ownerAppliedNumber = string.Empty;
        string _imageIndicator = string.Empty;
        string _relatedSearchHit = string.Empty;
        string _expandedNameSearch = string.Empty;
        string _flIdentificationNumber = string.Empty;
        string _flDeptOfCorrectionsNumber = string.Empty;
        string _flDeptOfJuvenileJusticeNumber = string.Empty;
        string _localIdNumber = string.Empty;

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag is stored first, and then the record is built from the current values and
            // parsed back, so every field passes through its setter again under the new mode.
            // Switching on trims a 20-character padded FirstName down to its text; switching off
            // pads it back to 20. Trim also strips leading whitespace, which switching back does
            // not restore.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Always 29; it is the loop bound for the tRecBuffer getter and setter and for tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Always 331; the getter passes it to GetRecord as the minimum length of a built record.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The record itself is never stored: a write replaces every field, and a read rebuilds the
        /// string from the current values.
        /// </summary>
        public string tRecBuffer
        {
            set
            {
                // Resets the cursor to the first character of the new value; the GetField calls
                // below depend on that state.
                PrepGetField(value);
                // Fields must be read in field-number order, because each GetField call continues
                // where the previous one stopped.
                for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
                {
                    // tFieldName never returns "VarPortion" for this layout, so every field takes
                    // this fixed-width branch.
                    if (tFieldName(cmnCurField) != "VarPortion")
                    {
                        // A short input leaves fields empty rather than partial. With a
                        // 10-character record, MsgKey gets characters 0-3, but SenderOri needs
                        // positions 4-12, so Substring throws; GetField then returns empty and
                        // marks the cursor -1, and fields 1 to 28 are all set to empty before
                        // their setters pad or trim them. A null record fails the same way inside
                        // GetField, and characters beyond 331 are ignored.
                        tSetFieldValue(cmnCurField, GetField(tFieldLength(cmnCurField)));
                    }
                    else if (tFieldName(cmnCurField) == "VarPortion")
                    {
                        tSetFieldValue(cmnCurField, GetField(-1));
                    }
                }
            }
            get
            {
                string tmpRecBuffer = string.Empty;
                // Empties the build buffer so that each read starts a new record.
                PrepAddToRecord();
                for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
                {
                    if (tFieldName(cmnCurField) != "VarPortion")
                    {
                        // Padding here keeps every field at its width even when AutoTrimFields
                        // stored it trimmed. The setters already cut values to the width, so each
                        // field contributes exactly tFieldLength characters, and the -1 tells
                        // AddToRecord to append without padding again.
                        AddToRecord(tGetFieldValue(cmnCurField).PadRight(tFieldLength(cmnCurField)), -1);
                    }
                    else if (tFieldName(cmnCurField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(cmnCurField), -1);
                    }
                }
                // The joined fields already total 331 characters, so GetRecord returns them
                // unchanged; its padding applies only to a shorter build.
                return GetRecord(tFixedRecLen);
            }
        }

        public string MsgKey
        {
            // Every property setter follows this pattern with its own width. A longer value is cut
            // to its first characters without trimming: "  ABCDEF" becomes "  AB" even with
            // AutoTrimFields on. A value that fits goes through GetAutoTrimmedField: "AB" becomes
            // "AB  " when the mode is off and "AB" when it is on. A null value throws
            // NullReferenceException at value.Length.
            set
            {
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _msgKey; }
        }

        /// <summary>
        /// Field 1, offsets 4-12, 9 wide.
        /// </summary>
        public string SenderOri
        {
            set
            {
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                }
                else
                {
                    _senderOri = GetAutoTrimmedField(value, 9);
                }
            }
            get { return _senderOri; }
        }

        /// <summary>
        /// Field 2, offsets 13-32, 20 wide.
        /// </summary>
        public string FirstName
        {
            set
            {
                if (value.Length > 20)
                {
                    _firstName = value.Substring(0, 20);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _firstName; }
        }

        /// <summary>
        /// Field 3, offsets 33-52, 20 wide.
        /// </summary>
        public string MiddleName
        {
            set
            {
                if (value.Length > 20)
                {
                    _middleName = value.Substring(0, 20);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _middleName; }
        }

        /// <summary>
        /// Field 4 and the widest field, offsets 53-82, 30 wide.
        /// </summary>
        public string LastName
        {
            set
            {
                if (value.Length > 30)
                {
                    _lastName = value.Substring(0, 30);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 30);
                }
            }
            get { return _lastName; }
        }

        /// <summary>
        /// Field 5, offsets 83-92, 10 wide.
        /// </summary>
        public string SuffixName
        {
            set
            {
                if (value.Length > 10)
                {
                    _suffixName = value.Substring(0, 10);
                }
                else
                {
                    _suffixName = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _suffixName; }
        }

        /// <summary>
        /// Field 6, offsets 93-102, 10 wide.
        /// </summary>
        public string NcicNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _ncicNumber = value.Substring(0, 10);
                }
                else
                {
                    _ncicNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _ncicNumber; }
        }

        /// <summary>
        /// Field 7, offsets 103-112, 10 wide.
        /// </summary>
        public string FcicProcessNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _fcicProcessNumber = value.Substring(0, 10);
                }
                else
                {
                    _fcicProcessNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _fcicProcessNumber; }
        }

        /// <summary>
        /// Field 8, offsets 113-132, 20 wide.
        /// </summary>
        public string OriginatingCaseNumber
        {
            set
            {
                if (value.Length > 20)
                {
                    _originatingCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _originatingCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _originatingCaseNumber; }
        }

        /// <summary>
        /// Field 9, offsets 133-140, 8 wide; the value is stored as plain text.
        /// </summary>
        public string DOB
        {
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                }
                else
                {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _dOB; }
        }

        /// <summary>
        /// Field 10, the single character at offset 141. With AutoTrimFields on, a space is stored
        /// as an empty string, yet the built record still has a space there.
        /// </summary>
        public string Sex
        {
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _sex; }
        }

        /// <summary>
        /// Field 11, single character at offset 142.
        /// </summary>
        public string Race
        {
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
            get { return _race; }
        }

        /// <summary>
        /// Field 12, offsets 143-151, 9 wide.
        /// </summary>
        public string FbiNumber
        {
            set
            {
                if (value.Length > 9)
                {
                    _fbiNumber = value.Substring(0, 9);
                }
                else
                {
                    _fbiNumber = GetAutoTrimmedField(value, 9);
                }
            }
            get { return _fbiNumber; }
        }

        /// <summary>
        /// Field 13, offsets 152-166, 15 wide.
        /// </summary>
        public string MiscNumber
        {
            set
            {
                if (value.Length > 15)
                {
                    _miscNumber = value.Substring(0, 15);
                }
                else
                {
                    _miscNumber = GetAutoTrimmedField(value, 15);
                }
            }
            get { return _miscNumber; }
        }

        /// <summary>
        /// Field 14, offsets 167-175, 9 wide.
        /// </summary>
        public string SSN
        {
            set
            {
                if (value.Length > 9)
                {
                    _sSN = value.Substring(0, 9);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 9);
                }
            }
            get { return _sSN; }
        }

        /// <summary>
        /// Field 15, offsets 176-195, 20 wide.
        /// </summary>
        public string OperatorLicNumber
        {
            set
            {
                if (value.Length > 20)
                {
                    _operatorLicNumber = value.Substring(0, 20);
                }
                else
                {
                    _operatorLicNumber = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _operatorLicNumber; }
        }

        /// <summary>
        /// Field 16, offsets 196-205, 10 wide.
        /// </summary>
        public string LicPlateNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _licPlateNumber = value.Substring(0, 10);
                }
                else
                {
                    _licPlateNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _licPlateNumber; }
        }

        /// <summary>
        /// Field 17, offsets 206-207, 2 wide.
        /// </summary>
        public string LicPlateState
        {
            set
            {
                if (value.Length > 2)
                {
                    _licPlateState = value.Substring(0, 2);
                }
                else
                {
                    _licPlateState = GetAutoTrimmedField(value, 2);
                }
            }
            get { return _licPlateState; }
        }

        /// <summary>
        /// Field 18, offsets 208-227, 20 wide.
        /// </summary>
        public string Vin
        {
            set
            {
                if (value.Length > 20)
                {
                    _vin = value.Substring(0, 20);
                }
                else
                {
                    _vin = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _vin; }
        }

        /// <summary>
        /// Field 19, offsets 228-251, 24 wide.
        /// </summary>
        public string VehMake
        {
            set
            {
                if (value.Length > 24)
                {
                    _vehMake = value.Substring(0, 24);
                }
                else
                {
                    _vehMake = GetAutoTrimmedField(value, 24);
                }
            }
            get { return _vehMake; }
        }

        /// <summary>
        /// Field 20, offsets 252-271, 20 wide.
        /// </summary>
        public string SerialNumber
        {
            set
            {
                if (value.Length > 20)
                {
                    _serialNumber = value.Substring(0, 20);
                }
                else
                {
                    _serialNumber = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _serialNumber; }
        }

        /// <summary>
        /// Field 21, offsets 272-291, 20 wide.
        /// </summary>
        public string OwnerAppliedNumber
        {
            set
            {
                if (value.Length > 20)
                {
                    _ownerAppliedNumber = value.Substring(0, 20);
                }
                else
                {
                    _ownerAppliedNumber = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _ownerAppliedNumber; }
        }

        /// <summary>
        /// Field 22, single character at offset 292.
        /// </summary>
        public string ImageIndicator
        {
            set
            {
                if (value.Length > 1)
                {
                    _imageIndicator = value.Substring(0, 1);
                }
                else
                {
                    _imageIndicator = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _imageIndicator; }
        }

        /// <summary>
        /// Field 23, single character at offset 293.
        /// </summary>
        public string RelatedSearchHit
        {
            set
            {
                if (value.Length > 1)
                {
                    _relatedSearchHit = value.Substring(0, 1);
                }
                else
                {
                    _relatedSearchHit = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _relatedSearchHit; }
        }

        /// <summary>
        /// Field 24, single character at offset 294.
        /// </summary>
        public string ExpandedNameSearch
        {
            set
            {
                if (value.Length > 1)
                {
                    _expandedNameSearch = value.Substring(0, 1);
                }
                else
                {
                    _expandedNameSearch = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _expandedNameSearch; }
        }

        /// <summary>
        /// Field 25, offsets 295-304, 10 wide.
        /// </summary>
        public string FlIdentificationNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _flIdentificationNumber = value.Substring(0, 10);
                }
                else
                {
                    _flIdentificationNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _flIdentificationNumber; }
        }

        /// <summary>
        /// Field 26, offsets 305-310, 6 wide.
        /// </summary>
        public string FlDeptOfCorrectionsNumber
        {
            set
            {
                if (value.Length > 6)
                {
                    _flDeptOfCorrectionsNumber = value.Substring(0, 6);
                }
                else
                {
                    _flDeptOfCorrectionsNumber = GetAutoTrimmedField(value, 6);
                }
            }
            get { return _flDeptOfCorrectionsNumber; }
        }

        /// <summary>
        /// Field 27, offsets 311-320, 10 wide.
        /// </summary>
        public string FlDeptOfJuvenileJusticeNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _flDeptOfJuvenileJusticeNumber = value.Substring(0, 10);
                }
                else
                {
                    _flDeptOfJuvenileJusticeNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _flDeptOfJuvenileJusticeNumber; }
        }

        /// <summary>
        /// Field 28 and the last field, offsets 321-330, 10 wide.
        /// </summary>
        public string LocalIdNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _localIdNumber = value.Substring(0, 10);
                }
                else
                {
                    _localIdNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _localIdNumber; }
        }

        #endregion

        #region Constructors
        public FlNcicQwString()
        {
        }
        #endregion

        #region Destructors and cleanup code

        /// <summary>
        /// No resources are held; disposing only marks the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls leave the flag true, and the disposing argument is not used.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (! _disposed)
            {
                _disposed = true; 
            }
        }
        #endregion

        #region Interface layer
        #region Internal use functions

        /// <summary>
        /// Maps a field number to its property name. Numbers outside 0-28 yield an empty string,
        /// which the loops never request.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "FirstName";
                case 3:
                    return "MiddleName";
                case 4:
                    return "LastName";
                case 5:
                    return "SuffixName";
                case 6:
                    return "NcicNumber";
                case 7:
                    return "FcicProcessNumber";
                case 8:
                    return "OriginatingCaseNumber";
                case 9:
                    return "DOB";
                case 10:
                    return "Sex";
                case 11:
                    return "Race";
                case 12:
                    return "FbiNumber";
                case 13:
                    return "MiscNumber";
                case 14:
                    return "SSN";
                case 15:
                    return "OperatorLicNumber";
                case 16:
                    return "LicPlateNumber";
                case 17:
                    return "LicPlateState";
                case 18:
                    return "Vin";
                case 19:
                    return "VehMake";
                case 20:
                    return "SerialNumber";
                case 21:
                    return "OwnerAppliedNumber";
                case 22:
                    return "ImageIndicator";
                case 23:
                    return "RelatedSearchHit";
                case 24:
                    return "ExpandedNameSearch";
                case 25:
                    return "FlIdentificationNumber";
                case 26:
                    return "FlDeptOfCorrectionsNumber";
                case 27:
                    return "FlDeptOfJuvenileJusticeNumber";
                case 28:
                    return "LocalIdNumber";
            }
            return string.Empty;
        }
        /// <summary>
        /// The inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey":
                    return 0;
                case "SenderOri":
                    return 1;
                case "FirstName":
                    return 2;
                case "MiddleName":
                    return 3;
                case "LastName":
                    return 4;
                case "SuffixName":
                    return 5;
                case "NcicNumber":
                    return 6;
                case "FcicProcessNumber":
                    return 7;
                case "OriginatingCaseNumber":
                    return 8;
                case "DOB":
                    return 9;
                case "Sex":
                    return 10;
                case "Race":
                    return 11;
                case "FbiNumber":
                    return 12;
                case "MiscNumber":
                    return 13;
                case "SSN":
                    return 14;
                case "OperatorLicNumber":
                    return 15;
                case "LicPlateNumber":
                    return 16;
                case "LicPlateState":
                    return 17;
                case "Vin":
                    return 18;
                case "VehMake":
                    return 19;
                case "SerialNumber":
                    return 20;
                case "OwnerAppliedNumber":
                    return 21;
                case "ImageIndicator":
                    return 22;
                case "RelatedSearchHit":
                    return 23;
                case "ExpandedNameSearch":
                    return 24;
                case "FlIdentificationNumber":
                    return 25;
                case "FlDeptOfCorrectionsNumber":
                    return 26;
                case "FlDeptOfJuvenileJusticeNumber":
                    return 27;
                case "LocalIdNumber":
                    return 28;
            }
            return -1;
        }
        /// <summary>
        /// Zero-based offset of each field in a built record; each start is the previous start plus
        /// the previous width, for example LastName at 33 + 20 = 53. Parsing does not read this
        /// table and relies only on widths and order, so the two must agree. An unknown number
        /// returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 33;
                case 4:
                    return 53;
                case 5:
                    return 83;
                case 6:
                    return 93;
                case 7:
                    return 103;
                case 8:
                    return 113;
                case 9:
                    return 133;
                case 10:
                    return 141;
                case 11:
                    return 142;
                case 12:
                    return 143;
                case 13:
                    return 152;
                case 14:
                    return 167;
                case 15:
                    return 176;
                case 16:
                    return 196;
                case 17:
                    return 206;
                case 18:
                    return 208;
                case 19:
                    return 228;
                case 20:
                    return 252;
                case 21:
                    return 272;
                case 22:
                    return 292;
                case 23:
                    return 293;
                case 24:
                    return 294;
                case 25:
                    return 295;
                case 26:
                    return 305;
                case 27:
                    return 311;
                case 28:
                    return 321;
            }
            return 0;
        }
        /// <summary>
        /// These widths drive both parsing (GetField) and building (PadRight), so they must match
        /// the limits in the property setters. An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 20;
                case 3:
                    return 20;
                case 4:
                    return 30;
                case 5:
                    return 10;
                case 6:
                    return 10;
                case 7:
                    return 10;
                case 8:
                    return 20;
                case 9:
                    return 8;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 9;
                case 13:
                    return 15;
                case 14:
                    return 9;
                case 15:
                    return 20;
                case 16:
                    return 10;
                case 17:
                    return 2;
                case 18:
                    return 20;
                case 19:
                    return 24;
                case 20:
                    return 20;
                case 21:
                    return 20;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 10;
                case 26:
                    return 6;
                case 27:
                    return 10;
                case 28:
                    return 10;
            }
            return 0;
        }
        /// <summary>
        /// Reads through the property getters, so values come back as they were stored: padded or
        /// trimmed by the mode in force when they were set. An unknown number returns an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MsgKey;
                case 1:
                    return SenderOri;
                case 2:
                    return FirstName;
                case 3:
                    return MiddleName;
                case 4:
                    return LastName;
                case 5:
                    return SuffixName;
                case 6:
                    return NcicNumber;
                case 7:
                    return FcicProcessNumber;
                case 8:
                    return OriginatingCaseNumber;
                case 9:
                    return DOB;
                case 10:
                    return Sex;
                case 11:
                    return Race;
                case 12:
                    return FbiNumber;
                case 13:
                    return MiscNumber;
                case 14:
                    return SSN;
                case 15:
                    return OperatorLicNumber;
                case 16:
                    return LicPlateNumber;
                case 17:
                    return LicPlateState;
                case 18:
                    return Vin;
                case 19:
                    return VehMake;
                case 20:
                    return SerialNumber;
                case 21:
                    return OwnerAppliedNumber;
                case 22:
                    return ImageIndicator;
                case 23:
                    return RelatedSearchHit;
                case 24:
                    return ExpandedNameSearch;
                case 25:
                    return FlIdentificationNumber;
                case 26:
                    return FlDeptOfCorrectionsNumber;
                case 27:
                    return FlDeptOfJuvenileJusticeNumber;
                case 28:
                    return LocalIdNumber;
            }
            return string.Empty;
        }
        /// <summary>
        /// Writes through the property setters, so the truncate, trim and pad rules apply. An
        /// unknown number changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber,string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    MsgKey = fieldValue;
                    break;
                case 1:
                    SenderOri = fieldValue;
                    break;
                case 2:
                    FirstName = fieldValue;
                    break;
                case 3:
                    MiddleName = fieldValue;
                    break;
                case 4:
                    LastName = fieldValue;
                    break;
                case 5:
                    SuffixName = fieldValue;
                    break;
                case 6:
                    NcicNumber = fieldValue;
                    break;
                case 7:
                    FcicProcessNumber = fieldValue;
                    break;
                case 8:
                    OriginatingCaseNumber = fieldValue;
                    break;
                case 9:
                    DOB = fieldValue;
                    break;
                case 10:
                    Sex = fieldValue;
                    break;
                case 11:
                    Race = fieldValue;
                    break;
                case 12:
                    FbiNumber = fieldValue;
                    break;
                case 13:
                    MiscNumber = fieldValue;
                    break;
                case 14:
                    SSN = fieldValue;
                    break;
                case 15:
                    OperatorLicNumber = fieldValue;
                    break;
                case 16:
                    LicPlateNumber = fieldValue;
                    break;
                case 17:
                    LicPlateState = fieldValue;
                    break;
                case 18:
                    Vin = fieldValue;
                    break;
                case 19:
                    VehMake = fieldValue;
                    break;
                case 20:
                    SerialNumber = fieldValue;
                    break;
                case 21:
                    OwnerAppliedNumber = fieldValue;
                    break;
                case 22:
                    ImageIndicator = fieldValue;
                    break;
                case 23:
                    RelatedSearchHit = fieldValue;
                    break;
                case 24:
                    ExpandedNameSearch = fieldValue;
                    break;
                case 25:
                    FlIdentificationNumber = fieldValue;
                    break;
                case 26:
                    FlDeptOfCorrectionsNumber = fieldValue;
                    break;
                case 27:
                    FlDeptOfJuvenileJusticeNumber = fieldValue;
                    break;
                case 28:
                    LocalIdNumber = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Empties every field through its setter. With AutoTrimFields off, each field becomes
        /// spaces of its width; either way tRecBuffer then yields 331 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
            {
                tSetFieldValue(cmnCurField, string.Empty);
            }
        }
        /// <summary>
        /// Copies another instance by reading its tRecBuffer and parsing that string here, so this
        /// instance's AutoTrimFields applies rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named class from another
                    // namespace passes this test, but GetValue with this type's PropertyInfo then
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type, a null source or any failure all end by parsing an
                        // empty string, which leaves every field empty, just as tClearRec does.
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

        #endregion
        #endregion

        #region String build/parse helpers

        /// <summary>
        /// Called only for values no longer than fieldLength. Trim strips whitespace from both
        /// ends, so " AB " becomes "AB"; PadRight brings "AB" with width 4 to "AB  ".
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        /// <summary>
        /// Must run before the first AddToRecord; otherwise new fields are appended to the previous
        /// build.
        /// </summary>
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field to that width; zero or a negative length, as
        /// passed by tRecBuffer, appends it unchanged. PadRight never shortens, so a field longer
        /// than the width is appended whole.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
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

        /// <summary>
        /// Stores the record and points the 1-based cursor at its first character; this must
        /// precede the first GetField.
        /// </summary>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or returns the whole
        /// remainder for a non-positive length. Example: with the cursor at 5 and a length of 9, it
        /// returns zero-based characters 4-12 and moves the cursor to 14.
        /// </summary>
        string GetField(short fieldLength)
        {
            string tmpField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // record is null; the catch turns that into an empty field and stops all
                        // further reads.
                        tmpField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Consuming the record exactly, as with a 331-character input after
                        // LocalIdNumber, moves the cursor to 332, which is greater than 331, so it
                        // is marked exhausted.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpField;
        }

        /// <summary>
        /// A build shorter than smallestLength is padded to it; PadRight already yields exactly
        /// smallestLength characters, so the Substring does not shorten anything. A build at least
        /// that long is returned unchanged and never truncated.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string tmpRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tmpRecord = _recordToBuild;
                }
            }
            else
            {
                tmpRecord = _recordToBuild;
            }
            return tmpRecord;
        }
        #endregion
    }
}
