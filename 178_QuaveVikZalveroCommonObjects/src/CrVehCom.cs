/*
 * Converts between one 399-character fixed-width text record and 33 string properties, in both
 * directions. Field order and widths come from switch tables indexed 0 to 32 (tFieldName,
 * tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue), and these agree with the
 * width limits in the property setters. Reading tRecBuffer walks the fields in index order and
 * joins each value padded to its width. Writing tRecBuffer slices the text from left to right with
 * one cursor held in _nextStartField, then sends each slice through tSetFieldValue into the
 * property setters. Those setters truncate long input and, depending on AutoTrimFields, either
 * trim or pad shorter input to the field width.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record's values as strings. The private _recordToBuild,
    /// _recordToSplit and _nextStartField are scratch state that every read or write of tRecBuffer
    /// rewrites.
    /// </summary>
    [Serializable()]
    public class CrVehCom : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width. It equals the sum of the 33 field widths and also the last field's
        /// offset plus its width: 291 + 108 = 399.
        /// </summary>
        private short _fixedRecordLength = 399;
        /// <summary>
        /// Number of fields that tRecBuffer and tClearRec visit, as indices 0 to 32. Every switch
        /// table below covers exactly these indices.
        /// </summary>
        private int _fieldCount = 33;
        /// <summary>
        /// Defaults to false, so setters pad values to full width until trimming is switched on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Chooses how setters store values no longer than their width: trimmed of surrounding
        /// whitespace, or right-padded with spaces.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Round-trips the record so stored values follow the new mode at once. The getter
                // serialises the current values at full width, and the setter parses them back so
                // every field passes its setter again. For example, CaseNum holding 'AB' plus 18
                // spaces becomes 'AB' when trimming is turned on, and goes back to 20 characters
                // when it is turned off.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Exposes the count as an int; the loops compare a short index against it minus one.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        /// <summary>
        /// The minimum length of the text returned by the tRecBuffer getter.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The whole record as text: reading builds it from the properties, and writing parses it
        /// into them.
        /// </summary>
        public string tRecBuffer
        {
            get {
                // Empties _recordToBuild, so text from an earlier read does not carry over into
                // this one.
                PrepAddToRecord();
                short i;
                // Visits indices 0 to 32 in order, so the output order follows the offsets listed
                // in tFieldStartPosition.
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    // No name returned by tFieldName is VarPortion, so all 33 fields take this
                    // branch. A VarPortion field would be appended unpadded.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The padding is done here, and -1 is passed so AddToRecord adds none.
                        // Because setters never store more than the width, each field fills
                        // exactly its width. With trimming on, a CaseNum of 'AB' is written as
                        // 'AB' plus 18 spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads the result to 399 when shorter. Full-width fields normally add up to
                // exactly 399; a new object, for example, yields 399 spaces.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Stores the incoming text and sets the 1-based cursor to its first character.
                PrepGetField(value);
                short i;
                // Fields must be read in index order, because GetField advances a single cursor
                // and takes no start position.
                for (i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through its property setter, so it is trimmed or padded
                        // according to AutoTrimFields. Short input loses fields: with 100
                        // characters, fields 0 to 7 use the first 98. Field 8 needs characters 99
                        // to 104, so GetField fails, and field 8 and every later field are set
                        // empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Would take all the text left after the cursor; none of the current field
                        // names leads here.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Backing values for the 33 fields, in record order. All start empty, and tRecBuffer
        /// writes an empty value as spaces of the field's width.
        /// </summary>
        private string _caseNum = string.Empty;
        private string _crUnitGUID = string.Empty;
        private string _axleQuantity = string.Empty;
        private string _tireQuantity = string.Empty;
        private string _currentWeight = string.Empty;
        private string _grossLadenUnitWeight = string.Empty;
        private string _grossLadenSumWeight = string.Empty;
        private string _unladenWeightMeasure = string.Empty;
        private string _commercialVehConfigCode = string.Empty;
        private string _vehicleCargoBodyTypeCode = string.Empty;
        private string _hazMatPlacardIndication = string.Empty;
        private string _hazMatPlacardNumberText = string.Empty;
        private string _hazMatPlacardSuffixText = string.Empty;
        private string _hazMatCargoReleaseCode = string.Empty;
        private string _hazmatTransportingCode = string.Empty;
        private string _gVWRMaxLoadWeight = string.Empty;
        private string _registeredMaxLoadWeight = string.Empty;
        private string _cDLClassCode = string.Empty;
        private string _carrierCrOrgGUID = string.Empty;
        private string _carrierOperationTypeCode = string.Empty;
        private string _carrierUSDOTNumber = string.Empty;
        private string _carrierStateIDStateCode = string.Empty;
        private string _commercialCarrierStateID = string.Empty;
        private string _carrierOtherIdTypeCode = string.Empty;
        private string _carrierOtherID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _carrierUSDOTNumPref = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Field 0, offsets 0 to 19. Every setter below reads value.Length first, so it needs a
        /// non-null value. Input longer than the width keeps its leading characters untrimmed; for
        /// example, 25 characters keep the first 20.
        /// </summary>
        public string CaseNum
        {
            get { return _caseNum; }
            set {
                // Only values strictly longer than 20 are cut. A value of exactly 20 still goes to
                // GetAutoTrimmedField, so with trimming on, its trailing spaces are removed.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, offsets 20 to 51, width 32. Truncation, trimming and padding follow the same
        /// rule as CaseNum.
        /// </summary>
        public string CrUnitGUID
        {
            get { return _crUnitGUID; }
            set {
                if (value.Length > 32)
                {
                    _crUnitGUID = value.Substring(0, 32);
                }
                else {
                    _crUnitGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        /// <summary>
        /// Field 2, offsets 52 to 54, width 3. For example, '12' is stored as '12' trimmed or '12 '
        /// padded.
        /// </summary>
        public string AxleQuantity
        {
            get { return _axleQuantity; }
            set {
                if (value.Length > 3)
                {
                    _axleQuantity = value.Substring(0, 3);
                }
                else {
                    _axleQuantity = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 3, offsets 55 to 57, width 3. A four-character value keeps its first three
        /// characters.
        /// </summary>
        public string TireQuantity
        {
            get { return _tireQuantity; }
            set {
                if (value.Length > 3)
                {
                    _tireQuantity = value.Substring(0, 3);
                }
                else {
                    _tireQuantity = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 4, offsets 58 to 67, width 10. Numbers are kept as text, and padding puts the
        /// spaces on the right.
        /// </summary>
        public string CurrentWeight
        {
            get { return _currentWeight; }
            set {
                if (value.Length > 10)
                {
                    _currentWeight = value.Substring(0, 10);
                }
                else {
                    _currentWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 5, offsets 68 to 77, width 10, handled like CurrentWeight.
        /// </summary>
        public string GrossLadenUnitWeight
        {
            get { return _grossLadenUnitWeight; }
            set {
                if (value.Length > 10)
                {
                    _grossLadenUnitWeight = value.Substring(0, 10);
                }
                else {
                    _grossLadenUnitWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 6, offsets 78 to 87, width 10, handled like CurrentWeight.
        /// </summary>
        public string GrossLadenSumWeight
        {
            get { return _grossLadenSumWeight; }
            set {
                if (value.Length > 10)
                {
                    _grossLadenSumWeight = value.Substring(0, 10);
                }
                else {
                    _grossLadenSumWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 7, offsets 88 to 97, width 10. It is the last field that fits in a 98-character
        /// buffer.
        /// </summary>
        public string UnladenWeightMeasure
        {
            get { return _unladenWeightMeasure; }
            set {
                if (value.Length > 10)
                {
                    _unladenWeightMeasure = value.Substring(0, 10);
                }
                else {
                    _unladenWeightMeasure = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 8, offsets 98 to 103, width 6.
        /// </summary>
        public string CommercialVehConfigCode
        {
            get { return _commercialVehConfigCode; }
            set {
                if (value.Length > 6)
                {
                    _commercialVehConfigCode = value.Substring(0, 6);
                }
                else {
                    _commercialVehConfigCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 9, offsets 104 to 109, width 6.
        /// </summary>
        public string VehicleCargoBodyTypeCode
        {
            get { return _vehicleCargoBodyTypeCode; }
            set {
                if (value.Length > 6)
                {
                    _vehicleCargoBodyTypeCode = value.Substring(0, 6);
                }
                else {
                    _vehicleCargoBodyTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 10, offsets 110 to 115, width 6.
        /// </summary>
        public string HazMatPlacardIndication
        {
            get { return _hazMatPlacardIndication; }
            set {
                if (value.Length > 6)
                {
                    _hazMatPlacardIndication = value.Substring(0, 6);
                }
                else {
                    _hazMatPlacardIndication = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 11, offsets 116 to 119, width 4.
        /// </summary>
        public string HazMatPlacardNumberText
        {
            get { return _hazMatPlacardNumberText; }
            set {
                if (value.Length > 4)
                {
                    _hazMatPlacardNumberText = value.Substring(0, 4);
                }
                else {
                    _hazMatPlacardNumberText = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 12, the single character at offset 120. A longer value keeps only its first
        /// character, and with trimming off, an empty value becomes one space.
        /// </summary>
        public string HazMatPlacardSuffixText
        {
            get { return _hazMatPlacardSuffixText; }
            set {
                if (value.Length > 1)
                {
                    _hazMatPlacardSuffixText = value.Substring(0, 1);
                }
                else {
                    _hazMatPlacardSuffixText = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 13, offsets 121 to 126, width 6.
        /// </summary>
        public string HazMatCargoReleaseCode
        {
            get { return _hazMatCargoReleaseCode; }
            set {
                if (value.Length > 6)
                {
                    _hazMatCargoReleaseCode = value.Substring(0, 6);
                }
                else {
                    _hazMatCargoReleaseCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 14, offsets 127 to 132, width 6.
        /// </summary>
        public string HazmatTransportingCode
        {
            get { return _hazmatTransportingCode; }
            set {
                if (value.Length > 6)
                {
                    _hazmatTransportingCode = value.Substring(0, 6);
                }
                else {
                    _hazmatTransportingCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 15, offsets 133 to 142, width 10.
        /// </summary>
        public string GVWRMaxLoadWeight
        {
            get { return _gVWRMaxLoadWeight; }
            set {
                if (value.Length > 10)
                {
                    _gVWRMaxLoadWeight = value.Substring(0, 10);
                }
                else {
                    _gVWRMaxLoadWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 16, offsets 143 to 152, width 10.
        /// </summary>
        public string RegisteredMaxLoadWeight
        {
            get { return _registeredMaxLoadWeight; }
            set {
                if (value.Length > 10)
                {
                    _registeredMaxLoadWeight = value.Substring(0, 10);
                }
                else {
                    _registeredMaxLoadWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 17, offsets 153 to 158, width 6.
        /// </summary>
        public string CDLClassCode
        {
            get { return _cDLClassCode; }
            set {
                if (value.Length > 6)
                {
                    _cDLClassCode = value.Substring(0, 6);
                }
                else {
                    _cDLClassCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 18, offsets 159 to 190, width 32, the same width as CrUnitGUID.
        /// </summary>
        public string CarrierCrOrgGUID
        {
            get { return _carrierCrOrgGUID; }
            set {
                if (value.Length > 32)
                {
                    _carrierCrOrgGUID = value.Substring(0, 32);
                }
                else {
                    _carrierCrOrgGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        /// <summary>
        /// Field 19, offsets 191 to 196, width 6.
        /// </summary>
        public string CarrierOperationTypeCode
        {
            get { return _carrierOperationTypeCode; }
            set {
                if (value.Length > 6)
                {
                    _carrierOperationTypeCode = value.Substring(0, 6);
                }
                else {
                    _carrierOperationTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 20, offsets 197 to 203, width 7.
        /// </summary>
        public string CarrierUSDOTNumber
        {
            get { return _carrierUSDOTNumber; }
            set {
                if (value.Length > 7)
                {
                    _carrierUSDOTNumber = value.Substring(0, 7);
                }
                else {
                    _carrierUSDOTNumber = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 21, offsets 204 to 205, width 2.
        /// </summary>
        public string CarrierStateIDStateCode
        {
            get { return _carrierStateIDStateCode; }
            set {
                if (value.Length > 2)
                {
                    _carrierStateIDStateCode = value.Substring(0, 2);
                }
                else {
                    _carrierStateIDStateCode = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 22, offsets 206 to 225, width 20.
        /// </summary>
        public string CommercialCarrierStateID
        {
            get { return _commercialCarrierStateID; }
            set {
                if (value.Length > 20)
                {
                    _commercialCarrierStateID = value.Substring(0, 20);
                }
                else {
                    _commercialCarrierStateID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 23, offsets 226 to 231, width 6.
        /// </summary>
        public string CarrierOtherIdTypeCode
        {
            get { return _carrierOtherIdTypeCode; }
            set {
                if (value.Length > 6)
                {
                    _carrierOtherIdTypeCode = value.Substring(0, 6);
                }
                else {
                    _carrierOtherIdTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 24, offsets 232 to 251, width 20.
        /// </summary>
        public string CarrierOtherID
        {
            get { return _carrierOtherID; }
            set {
                if (value.Length > 20)
                {
                    _carrierOtherID = value.Substring(0, 20);
                }
                else {
                    _carrierOtherID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 25, offsets 252 to 259, width 8. The text is stored as given, with no date
        /// parsing.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 26, offsets 260 to 263, width 4. The text is stored as given, with no time
        /// parsing.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 27, offsets 264 to 270, width 7.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 28, offsets 271 to 278, width 8, handled like CreatedDate.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 29, offsets 279 to 282, width 4, handled like CreatedTime.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 30, offsets 283 to 289, width 7.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 31, the single character at offset 290. A longer value keeps only its first
        /// character.
        /// </summary>
        public string CarrierUSDOTNumPref
        {
            get { return _carrierUSDOTNumPref; }
            set {
                if (value.Length > 1)
                {
                    _carrierUSDOTNumPref = value.Substring(0, 1);
                }
                else {
                    _carrierUSDOTNumPref = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 32, offsets 291 to 398, width 108. It fills the record out to the full 399
        /// characters.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set {
                if (value.Length > 108)
                {
                    _filler = value.Substring(0, 108);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 108);
                }
            }
        }

        /// <summary>
        /// Leaves every field empty and trimming off, so the first tRecBuffer read gives 399
        /// spaces.
        /// </summary>
        public CrVehCom()
        {
        }

        /// <summary>
        /// Marks the instance disposed and suppresses finalization; the instance holds only strings
        /// and a few flags. The other members do not check the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed;

        /// <summary>
        /// Sets _disposed the first time it is called; later calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the property name for an index from 0 to 32. Any other index gives an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "CrUnitGUID";
                case 2:
                    return "AxleQuantity";
                case 3:
                    return "TireQuantity";
                case 4:
                    return "CurrentWeight";
                case 5:
                    return "GrossLadenUnitWeight";
                case 6:
                    return "GrossLadenSumWeight";
                case 7:
                    return "UnladenWeightMeasure";
                case 8:
                    return "CommercialVehConfigCode";
                case 9:
                    return "VehicleCargoBodyTypeCode";
                case 10:
                    return "HazMatPlacardIndication";
                case 11:
                    return "HazMatPlacardNumberText";
                case 12:
                    return "HazMatPlacardSuffixText";
                case 13:
                    return "HazMatCargoReleaseCode";
                case 14:
                    return "HazmatTransportingCode";
                case 15:
                    return "GVWRMaxLoadWeight";
                case 16:
                    return "RegisteredMaxLoadWeight";
                case 17:
                    return "CDLClassCode";
                case 18:
                    return "CarrierCrOrgGUID";
                case 19:
                    return "CarrierOperationTypeCode";
                case 20:
                    return "CarrierUSDOTNumber";
                case 21:
                    return "CarrierStateIDStateCode";
                case 22:
                    return "CommercialCarrierStateID";
                case 23:
                    return "CarrierOtherIdTypeCode";
                case 24:
                    return "CarrierOtherID";
                case 25:
                    return "CreatedDate";
                case 26:
                    return "CreatedTime";
                case 27:
                    return "CreatedID";
                case 28:
                    return "ModifiedDate";
                case 29:
                    return "ModifiedTime";
                case 30:
                    return "ModifiedID";
                case 31:
                    return "CarrierUSDOTNumPref";
                case 32:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. It needs an exact, case-sensitive match on the property name and
        /// returns -1 otherwise; for example, 'casenum' gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "CrUnitGUID":
                    return 1;
                case "AxleQuantity":
                    return 2;
                case "TireQuantity":
                    return 3;
                case "CurrentWeight":
                    return 4;
                case "GrossLadenUnitWeight":
                    return 5;
                case "GrossLadenSumWeight":
                    return 6;
                case "UnladenWeightMeasure":
                    return 7;
                case "CommercialVehConfigCode":
                    return 8;
                case "VehicleCargoBodyTypeCode":
                    return 9;
                case "HazMatPlacardIndication":
                    return 10;
                case "HazMatPlacardNumberText":
                    return 11;
                case "HazMatPlacardSuffixText":
                    return 12;
                case "HazMatCargoReleaseCode":
                    return 13;
                case "HazmatTransportingCode":
                    return 14;
                case "GVWRMaxLoadWeight":
                    return 15;
                case "RegisteredMaxLoadWeight":
                    return 16;
                case "CDLClassCode":
                    return 17;
                case "CarrierCrOrgGUID":
                    return 18;
                case "CarrierOperationTypeCode":
                    return 19;
                case "CarrierUSDOTNumber":
                    return 20;
                case "CarrierStateIDStateCode":
                    return 21;
                case "CommercialCarrierStateID":
                    return 22;
                case "CarrierOtherIdTypeCode":
                    return 23;
                case "CarrierOtherID":
                    return 24;
                case "CreatedDate":
                    return 25;
                case "CreatedTime":
                    return 26;
                case "CreatedID":
                    return 27;
                case "ModifiedDate":
                    return 28;
                case "ModifiedTime":
                    return 29;
                case "ModifiedID":
                    return 30;
                case "CarrierUSDOTNumPref":
                    return 31;
                case "Filler":
                    return 32;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the sum of the widths before it; for example,
        /// field 2 starts at 20 + 32 = 52. An unknown index returns 0, the same as field 0.
        /// tRecBuffer does not use these offsets, because it relies on reading fields in order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 52;
                case 3:
                    return 55;
                case 4:
                    return 58;
                case 5:
                    return 68;
                case 6:
                    return 78;
                case 7:
                    return 88;
                case 8:
                    return 98;
                case 9:
                    return 104;
                case 10:
                    return 110;
                case 11:
                    return 116;
                case 12:
                    return 120;
                case 13:
                    return 121;
                case 14:
                    return 127;
                case 15:
                    return 133;
                case 16:
                    return 143;
                case 17:
                    return 153;
                case 18:
                    return 159;
                case 19:
                    return 191;
                case 20:
                    return 197;
                case 21:
                    return 204;
                case 22:
                    return 206;
                case 23:
                    return 226;
                case 24:
                    return 232;
                case 25:
                    return 252;
                case 26:
                    return 260;
                case 27:
                    return 264;
                case 28:
                    return 271;
                case 29:
                    return 279;
                case 30:
                    return 283;
                case 31:
                    return 290;
                case 32:
                    return 291;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, matching the setter limits. These widths set the padding when
        /// building and the slice sizes when parsing. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 32;
                case 2:
                    return 3;
                case 3:
                    return 3;
                case 4:
                    return 10;
                case 5:
                    return 10;
                case 6:
                    return 10;
                case 7:
                    return 10;
                case 8:
                    return 6;
                case 9:
                    return 6;
                case 10:
                    return 6;
                case 11:
                    return 4;
                case 12:
                    return 1;
                case 13:
                    return 6;
                case 14:
                    return 6;
                case 15:
                    return 10;
                case 16:
                    return 10;
                case 17:
                    return 6;
                case 18:
                    return 32;
                case 19:
                    return 6;
                case 20:
                    return 7;
                case 21:
                    return 2;
                case 22:
                    return 20;
                case 23:
                    return 6;
                case 24:
                    return 20;
                case 25:
                    return 8;
                case 26:
                    return 4;
                case 27:
                    return 7;
                case 28:
                    return 8;
                case 29:
                    return 4;
                case 30:
                    return 7;
                case 31:
                    return 1;
                case 32:
                    return 108;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so the stored trimmed or padded value comes back. An
        /// unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return CrUnitGUID;
                case 2:
                    return AxleQuantity;
                case 3:
                    return TireQuantity;
                case 4:
                    return CurrentWeight;
                case 5:
                    return GrossLadenUnitWeight;
                case 6:
                    return GrossLadenSumWeight;
                case 7:
                    return UnladenWeightMeasure;
                case 8:
                    return CommercialVehConfigCode;
                case 9:
                    return VehicleCargoBodyTypeCode;
                case 10:
                    return HazMatPlacardIndication;
                case 11:
                    return HazMatPlacardNumberText;
                case 12:
                    return HazMatPlacardSuffixText;
                case 13:
                    return HazMatCargoReleaseCode;
                case 14:
                    return HazmatTransportingCode;
                case 15:
                    return GVWRMaxLoadWeight;
                case 16:
                    return RegisteredMaxLoadWeight;
                case 17:
                    return CDLClassCode;
                case 18:
                    return CarrierCrOrgGUID;
                case 19:
                    return CarrierOperationTypeCode;
                case 20:
                    return CarrierUSDOTNumber;
                case 21:
                    return CarrierStateIDStateCode;
                case 22:
                    return CommercialCarrierStateID;
                case 23:
                    return CarrierOtherIdTypeCode;
                case 24:
                    return CarrierOtherID;
                case 25:
                    return CreatedDate;
                case 26:
                    return CreatedTime;
                case 27:
                    return CreatedID;
                case 28:
                    return ModifiedDate;
                case 29:
                    return ModifiedTime;
                case 30:
                    return ModifiedID;
                case 31:
                    return CarrierUSDOTNumPref;
                case 32:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so truncation and trimming apply. An unknown index
        /// is ignored without error, and a null value fails inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNum = fieldValue;
                    break;
                case 1:
                    CrUnitGUID = fieldValue;
                    break;
                case 2:
                    AxleQuantity = fieldValue;
                    break;
                case 3:
                    TireQuantity = fieldValue;
                    break;
                case 4:
                    CurrentWeight = fieldValue;
                    break;
                case 5:
                    GrossLadenUnitWeight = fieldValue;
                    break;
                case 6:
                    GrossLadenSumWeight = fieldValue;
                    break;
                case 7:
                    UnladenWeightMeasure = fieldValue;
                    break;
                case 8:
                    CommercialVehConfigCode = fieldValue;
                    break;
                case 9:
                    VehicleCargoBodyTypeCode = fieldValue;
                    break;
                case 10:
                    HazMatPlacardIndication = fieldValue;
                    break;
                case 11:
                    HazMatPlacardNumberText = fieldValue;
                    break;
                case 12:
                    HazMatPlacardSuffixText = fieldValue;
                    break;
                case 13:
                    HazMatCargoReleaseCode = fieldValue;
                    break;
                case 14:
                    HazmatTransportingCode = fieldValue;
                    break;
                case 15:
                    GVWRMaxLoadWeight = fieldValue;
                    break;
                case 16:
                    RegisteredMaxLoadWeight = fieldValue;
                    break;
                case 17:
                    CDLClassCode = fieldValue;
                    break;
                case 18:
                    CarrierCrOrgGUID = fieldValue;
                    break;
                case 19:
                    CarrierOperationTypeCode = fieldValue;
                    break;
                case 20:
                    CarrierUSDOTNumber = fieldValue;
                    break;
                case 21:
                    CarrierStateIDStateCode = fieldValue;
                    break;
                case 22:
                    CommercialCarrierStateID = fieldValue;
                    break;
                case 23:
                    CarrierOtherIdTypeCode = fieldValue;
                    break;
                case 24:
                    CarrierOtherID = fieldValue;
                    break;
                case 25:
                    CreatedDate = fieldValue;
                    break;
                case 26:
                    CreatedTime = fieldValue;
                    break;
                case 27:
                    CreatedID = fieldValue;
                    break;
                case 28:
                    ModifiedDate = fieldValue;
                    break;
                case 29:
                    ModifiedTime = fieldValue;
                    break;
                case 30:
                    ModifiedID = fieldValue;
                    break;
                case 31:
                    CarrierUSDOTNumPref = fieldValue;
                    break;
                case 32:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets each field empty through its setter. The stored value is therefore empty when
        /// trimming is on, or spaces of full width when it is off.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by passing its serialised text through this object's tRecBuffer
        /// setter. This object's AutoTrimFields setting decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. If the
                        // source is a different type that shares the name, the call throws and the
                        // catch clears this record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string makes the first GetField fail, so every field is
                        // set empty.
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
                // Any exception while reading the source also leaves this record with all fields
                // empty.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only with values no longer than fieldLength. With trimming on, it removes leading
        /// and trailing whitespace and ignores the width. With trimming off, it pads on the right;
        /// for example, 'A' at width 3 becomes 'A' followed by two spaces.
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

        /// <summary>
        /// Must run before a sequence of AddToRecord calls that builds a new record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive fieldLength pads it first, while zero or a negative value
        /// appends it as given. PadRight never truncates, so longer text would shift every later
        /// field.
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

        /// <summary>
        /// Must be called before the GetField calls for a record. The cursor starts at 1 because it
        /// is 1-based, and it is converted with minus one when slicing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. Once the cursor is -1, every later call
        /// returns an empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string gfResult = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the slice runs past the end or if the stored text is
                        // null. The catch then returns an empty string and ends parsing, so a
                        // partly present field is dropped rather than returned short.
                        gfResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a full 399-character record, the cursor reaches 292 + 108 = 400
                        // after the last field, which is past the length, so it is set to -1. With
                        // a 98-character record, this happens after field 7 without any exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record from the cursor.
                        gfResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return gfResult;
        }

        /// <summary>
        /// Pads the built text on the right to at least smallestLength; longer text is returned
        /// whole and not cut. For example, 390 characters with 399 get nine spaces appended.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string gdebrResult = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight, the string is exactly smallestLength long, so the Substring
                    // keeps it unchanged.
                    gdebrResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    gdebrResult = _recordToBuild;
                }
            }
            else
            {
                gdebrResult = _recordToBuild;
            }
            return gdebrResult;
        }

        /// <summary>
        /// Text being parsed by GetField, as set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read, or -1 once parsing has ended.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record text built up by AddToRecord since the last PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;
    }
}
