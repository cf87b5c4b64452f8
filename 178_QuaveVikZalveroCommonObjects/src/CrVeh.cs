/*
 * Converts one vehicle record between 68 string properties and a fixed-width text record of 768
 * characters. Each property setter cuts its value to the field's width and then either trims it or
 * right-pads it, depending on AutoTrimFields. tRecBuffer ties the members together. Its getter
 * walks indexes 0 to 67 through tFieldName, tGetFieldValue and tFieldLength and joins the padded
 * values. Its setter walks the same indexes and cuts the input into consecutive slices that it
 * hands to tSetFieldValue. The record has no separators, so position alone identifies each field,
 * and the index tables must keep the same order; the build and split helpers keep their progress
 * in instance fields shared by every call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marks every instance field for runtime serialization, including the scratch strings used
    /// while building or splitting a record.
    /// </summary>
    [Serializable()]
    public class CrVeh : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Set to true by the first Dispose call and never reset afterwards.
        /// </summary>
        private bool _disposed = false;


        #region FieldDefinitions


        #region Properties

        /// <summary>
        /// Total record width, equal to the last field's start (654) plus its width (114). A record
        /// built from properties that respect their widths therefore comes out exactly this long.
        /// </summary>
        private short _fixedRecordLength = 768;
        /// <summary>
        /// Upper bound of every index loop in the class (0 to 67). It must match the number of
        /// cases in the switch tables below, or fields are skipped or the default branches are
        /// reached.
        /// </summary>
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        private Int32 _fieldCount = 68;
        /// <summary>
        /// Passed to GetRecord as the minimum width of the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// Defaults to false, so a new instance right-pads values to their full width until
        /// trimming is turned on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Setting this reshapes every value already stored, not only values assigned later.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                // The flag is stored before the refresh that follows so that each setter the
                // refresh calls already sees the new mode. Example: turning it on changes a Model
                // stored as "CIVIC" plus 25 spaces into "CIVIC", and turning it off pads it back
                // to 30 characters.
                _autoTrimFields = value;

                // Force refresh tRecBuffer to trim fields
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Both directions use the same order and widths, so reading the buffer and assigning it
        /// back leaves each value unchanged apart from the trim or pad the setters apply.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                System.String retValue = System.String.Empty;

                // Clears _recordToBuild so that text from an earlier read is not appended again.
                PrepAddToRecord();

                // Fields are appended in index order, so each field's offset is the sum of the
                // widths before it; tFieldStartPosition lists those sums.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A field named VarPortion is appended as is, with no padding to a width, so
                    // its length can vary.
                    if (tFieldName(i) == "VarPortion")
                    {
                        // The -1 width tells AddToRecord to append the text without padding it.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                    else
                    {
                        // Values are padded here because AddToRecord receives -1. PadRight never
                        // shortens text; the setters already cap each value at its width, so every
                        // piece is exactly tFieldLength(i) long. Example: a trimmed Make "GMC"
                        // becomes "GMC " (4 characters).
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                }

                // Pads a shorter result to 768 characters; a longer one would be returned
                // unchanged.
                return GetRecord(tFixedRecLen);

            } 
            set
            {
                // Stores the input and sets the read position to 1. Each GetField call below then
                // consumes the next slice from that position.
                PrepGetField(value);

                // Slices are taken strictly in index order, so field i receives the characters
                // right after those of field i-1. Example: for a full 768-character input, CaseNum
                // gets characters 0-19, CrUnitGUID gets 20-51 and Filler gets the last 114.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) == "VarPortion")
                    {
                        // GetField(-1) returns everything left in the input, so a VarPortion field
                        // takes the rest of the record.
                        tSetFieldValue(i, GetField(-1));
                    }
                    else
                    {
                        // A slice that runs past the end of the input yields an empty string for
                        // that field and for every later one. Example: a 100-character input fills
                        // fields 0 to 4 (through offset 95); PlateType and all later fields become
                        // empty, and characters 96-99 are dropped. An empty or null input empties
                        // every field.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                }
            }
        }
        
        #endregion

        #region Field Variables

        /// <summary>
        /// Field 0: 20 characters at offset 0 of tRecBuffer.
        /// </summary>
        private System.String _caseNum = System.String.Empty;
        public System.String CaseNum
        {
            get { return _caseNum; }
            set
            {
                // A null value throws NullReferenceException here. The parsing path and tClearRec
                // only pass non-null strings. Longer values are cut to the width and are not
                // trimmed, even when AutoTrimFields is on. Example: a 22-character value keeps its
                // first 20 characters, leading spaces included.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    // Values within the width are trimmed when AutoTrimFields is on and otherwise
                    // padded to exactly 20, so the stored value never exceeds 20 characters.
                    // Example: "  12-345  " (10 characters) becomes "12-345" with trimming, or
                    // gains 10 trailing spaces without it.
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1: 32 characters at offset 20, ending where VehID begins (20 + 32 = 52). It
        /// follows the same cap-then-trim-or-pad rule as CaseNum, so a 33-character value loses its
        /// last character.
        /// </summary>
        private System.String _crUnitGUID = System.String.Empty;
        public System.String CrUnitGUID
        {
            get { return _crUnitGUID; }
            set
            {
                if (value.Length > 32)
                {
                    _crUnitGUID = value.Substring(0, 32);
                }
                else
                {
                    _crUnitGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        /// <summary>
        /// Field 2: 32 characters at offset 52. As in every property here, the width appears three
        /// times in the setter and must equal tFieldLength(2), or building and parsing fall out of
        /// step.
        /// </summary>
        private System.String _vehID = System.String.Empty;
        public System.String VehID
        {
            get { return _vehID; }
            set
            {
                if (value.Length > 32)
                {
                    _vehID = value.Substring(0, 32);
                }
                else
                {
                    _vehID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        /// <summary>
        /// Field 3: 6 characters at offset 84. This is the first of many six-character code fields
        /// that share this cap.
        /// </summary>
        private System.String _parkedYNCode = System.String.Empty;
        public System.String ParkedYNCode
        {
            get { return _parkedYNCode; }
            set
            {
                if (value.Length > 6)
                {
                    _parkedYNCode = value.Substring(0, 6);
                }
                else
                {
                    _parkedYNCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 4: 6 characters at offset 90. A value such as "ABCDEFG" is stored as "ABCDEF".
        /// </summary>
        private System.String _hitAndRunCode = System.String.Empty;
        public System.String HitAndRunCode
        {
            get { return _hitAndRunCode; }
            set
            {
                if (value.Length > 6)
                {
                    _hitAndRunCode = value.Substring(0, 6);
                }
                else
                {
                    _hitAndRunCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 5: 10 characters at offset 96.
        /// </summary>
        private System.String _plateType = System.String.Empty;
        public System.String PlateType
        {
            get { return _plateType; }
            set
            {
                if (value.Length > 10)
                {
                    _plateType = value.Substring(0, 10);
                }
                else
                {
                    _plateType = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 6: 6 characters at offset 106.
        /// </summary>
        private System.String _plateColorCode = System.String.Empty;
        public System.String PlateColorCode
        {
            get { return _plateColorCode; }
            set
            {
                if (value.Length > 6)
                {
                    _plateColorCode = value.Substring(0, 6);
                }
                else
                {
                    _plateColorCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 7: 2 characters at offset 112, the narrowest width in the record together with
        /// Style. A one-character value is padded to two characters unless trimming is on.
        /// </summary>
        private System.String _regState = System.String.Empty;
        public System.String RegState
        {
            get { return _regState; }
            set
            {
                if (value.Length > 2)
                {
                    _regState = value.Substring(0, 2);
                }
                else
                {
                    _regState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 8: 12 characters at offset 114.
        /// </summary>
        private System.String _regNum = System.String.Empty;
        public System.String RegNum
        {
            get { return _regNum; }
            set
            {
                if (value.Length > 12)
                {
                    _regNum = value.Substring(0, 12);
                }
                else
                {
                    _regNum = GetAutoTrimmedField(value, 12);
                }
            }
        }
        /// <summary>
        /// Field 9: 8 characters at offset 126. It is kept as plain text and not checked as a date;
        /// any string is accepted and cut to 8 characters.
        /// </summary>
        private System.String _regIssuedDate = System.String.Empty;
        public System.String RegIssuedDate
        {
            get { return _regIssuedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _regIssuedDate = value.Substring(0, 8);
                }
                else
                {
                    _regIssuedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 10: 8 characters at offset 134, handled as text like the other date fields.
        /// </summary>
        private System.String _regExpDate = System.String.Empty;
        public System.String RegExpDate
        {
            get { return _regExpDate; }
            set
            {
                if (value.Length > 8)
                {
                    _regExpDate = value.Substring(0, 8);
                }
                else
                {
                    _regExpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 11: 6 characters at offset 142.
        /// </summary>
        private System.String _regStatus = System.String.Empty;
        public System.String RegStatus
        {
            get { return _regStatus; }
            set
            {
                if (value.Length > 6)
                {
                    _regStatus = value.Substring(0, 6);
                }
                else
                {
                    _regStatus = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 12: 8 characters at offset 148.
        /// </summary>
        private System.String _regStatusDate = System.String.Empty;
        public System.String RegStatusDate
        {
            get { return _regStatusDate; }
            set
            {
                if (value.Length > 8)
                {
                    _regStatusDate = value.Substring(0, 8);
                }
                else
                {
                    _regStatusDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 13: 17 characters at offset 156. Its length is not checked beyond the cap, so a
        /// shorter value is padded or trimmed like any other.
        /// </summary>
        private System.String _vIN = System.String.Empty;
        public System.String VIN
        {
            get { return _vIN; }
            set
            {
                if (value.Length > 17)
                {
                    _vIN = value.Substring(0, 17);
                }
                else
                {
                    _vIN = GetAutoTrimmedField(value, 17);
                }
            }
        }
        /// <summary>
        /// Field 14: 4 characters at offset 173. A longer value keeps only its first four
        /// characters.
        /// </summary>
        private System.String _make = System.String.Empty;
        public System.String Make
        {
            get { return _make; }
            set
            {
                if (value.Length > 4)
                {
                    _make = value.Substring(0, 4);
                }
                else
                {
                    _make = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 15: 30 characters at offset 177.
        /// </summary>
        private System.String _model = System.String.Empty;
        public System.String Model
        {
            get { return _model; }
            set
            {
                if (value.Length > 30)
                {
                    _model = value.Substring(0, 30);
                }
                else
                {
                    _model = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 16: 4 characters at offset 207. It is stored as text, and a numeric value is
        /// left-aligned with trailing spaces when padded.
        /// </summary>
        private System.String _vehYr = System.String.Empty;
        public System.String VehYr
        {
            get { return _vehYr; }
            set
            {
                if (value.Length > 4)
                {
                    _vehYr = value.Substring(0, 4);
                }
                else
                {
                    _vehYr = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 17: 2 characters at offset 211.
        /// </summary>
        private System.String _style = System.String.Empty;
        public System.String Style
        {
            get { return _style; }
            set
            {
                if (value.Length > 2)
                {
                    _style = value.Substring(0, 2);
                }
                else
                {
                    _style = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 18: 6 characters at offset 213.
        /// </summary>
        private System.String _color1 = System.String.Empty;
        public System.String Color1
        {
            get { return _color1; }
            set
            {
                if (value.Length > 6)
                {
                    _color1 = value.Substring(0, 6);
                }
                else
                {
                    _color1 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 19: 6 characters at offset 219, directly after Color1.
        /// </summary>
        private System.String _color2 = System.String.Empty;
        public System.String Color2
        {
            get { return _color2; }
            set
            {
                if (value.Length > 6)
                {
                    _color2 = value.Substring(0, 6);
                }
                else
                {
                    _color2 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 20: 6 characters at offset 225.
        /// </summary>
        private System.String _colorForStateFormCode = System.String.Empty;
        public System.String ColorForStateFormCode
        {
            get { return _colorForStateFormCode; }
            set
            {
                if (value.Length > 6)
                {
                    _colorForStateFormCode = value.Substring(0, 6);
                }
                else
                {
                    _colorForStateFormCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 21: 6 characters at offset 231.
        /// </summary>
        private System.String _vehicleTypeCode = System.String.Empty;
        public System.String VehicleTypeCode
        {
            get { return _vehicleTypeCode; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _vehicleTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 22: 6 characters at offset 237.
        /// </summary>
        private System.String _vehicleBodyTypeCode = System.String.Empty;
        public System.String VehicleBodyTypeCode
        {
            get { return _vehicleBodyTypeCode; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleBodyTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _vehicleBodyTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 23: 6 characters at offset 243.
        /// </summary>
        private System.String _vehicleUseCode = System.String.Empty;
        public System.String VehicleUseCode
        {
            get { return _vehicleUseCode; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleUseCode = value.Substring(0, 6);
                }
                else
                {
                    _vehicleUseCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 24: 6 characters at offset 249.
        /// </summary>
        private System.String _emergencyUseIndicationCode = System.String.Empty;
        public System.String EmergencyUseIndicationCode
        {
            get { return _emergencyUseIndicationCode; }
            set
            {
                if (value.Length > 6)
                {
                    _emergencyUseIndicationCode = value.Substring(0, 6);
                }
                else
                {
                    _emergencyUseIndicationCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 25: 6 characters at offset 255.
        /// </summary>
        private System.String _oversizedLoadCode = System.String.Empty;
        public System.String OversizedLoadCode
        {
            get { return _oversizedLoadCode; }
            set
            {
                if (value.Length > 6)
                {
                    _oversizedLoadCode = value.Substring(0, 6);
                }
                else
                {
                    _oversizedLoadCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 26: 30 characters at offset 261. Longer names lose their right-hand characters.
        /// </summary>
        private System.String _insuranceCompanyName = System.String.Empty;
        public System.String InsuranceCompanyName
        {
            get { return _insuranceCompanyName; }
            set
            {
                if (value.Length > 30)
                {
                    _insuranceCompanyName = value.Substring(0, 30);
                }
                else
                {
                    _insuranceCompanyName = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 27: 30 characters at offset 291.
        /// </summary>
        private System.String _insurancePolicyID = System.String.Empty;
        public System.String InsurancePolicyID
        {
            get { return _insurancePolicyID; }
            set
            {
                if (value.Length > 30)
                {
                    _insurancePolicyID = value.Substring(0, 30);
                }
                else
                {
                    _insurancePolicyID = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 28: 6 characters at offset 321.
        /// </summary>
        private System.String _insuranceStatusCode = System.String.Empty;
        public System.String InsuranceStatusCode
        {
            get { return _insuranceStatusCode; }
            set
            {
                if (value.Length > 6)
                {
                    _insuranceStatusCode = value.Substring(0, 6);
                }
                else
                {
                    _insuranceStatusCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 29: 6 characters at offset 327.
        /// </summary>
        private System.String _insuranceVerificationCode = System.String.Empty;
        public System.String InsuranceVerificationCode
        {
            get { return _insuranceVerificationCode; }
            set
            {
                if (value.Length > 6)
                {
                    _insuranceVerificationCode = value.Substring(0, 6);
                }
                else
                {
                    _insuranceVerificationCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 30: 14 characters at offset 333, stored as text with any punctuation kept.
        /// </summary>
        private System.String _insurancePhone = System.String.Empty;
        public System.String InsurancePhone
        {
            get { return _insurancePhone; }
            set
            {
                if (value.Length > 14)
                {
                    _insurancePhone = value.Substring(0, 14);
                }
                else
                {
                    _insurancePhone = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 31: 3 characters at offset 347, stored as text. Example: "1234" is stored as
        /// "123", and "55" becomes "55 " when padding is on.
        /// </summary>
        private System.String _speedBeforeCrashRate = System.String.Empty;
        public System.String SpeedBeforeCrashRate
        {
            get { return _speedBeforeCrashRate; }
            set
            {
                if (value.Length > 3)
                {
                    _speedBeforeCrashRate = value.Substring(0, 3);
                }
                else
                {
                    _speedBeforeCrashRate = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 32: 6 characters at offset 350.
        /// </summary>
        private System.String _speedBeforeCrashCode = System.String.Empty;
        public System.String SpeedBeforeCrashCode
        {
            get { return _speedBeforeCrashCode; }
            set
            {
                if (value.Length > 6)
                {
                    _speedBeforeCrashCode = value.Substring(0, 6);
                }
                else
                {
                    _speedBeforeCrashCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 33: 6 characters at offset 356.
        /// </summary>
        private System.String _speedMeasuredByCode = System.String.Empty;
        public System.String SpeedMeasuredByCode
        {
            get { return _speedMeasuredByCode; }
            set
            {
                if (value.Length > 6)
                {
                    _speedMeasuredByCode = value.Substring(0, 6);
                }
                else
                {
                    _speedMeasuredByCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 34: 3 characters at offset 362, stored as text under the same three-character cap
        /// as SpeedBeforeCrashRate.
        /// </summary>
        private System.String _legalSpeedRate = System.String.Empty;
        public System.String LegalSpeedRate
        {
            get { return _legalSpeedRate; }
            set
            {
                if (value.Length > 3)
                {
                    _legalSpeedRate = value.Substring(0, 3);
                }
                else
                {
                    _legalSpeedRate = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 35: 6 characters at offset 365.
        /// </summary>
        private System.String _legalSpeedCode = System.String.Empty;
        public System.String LegalSpeedCode
        {
            get { return _legalSpeedCode; }
            set
            {
                if (value.Length > 6)
                {
                    _legalSpeedCode = value.Substring(0, 6);
                }
                else
                {
                    _legalSpeedCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 36: 6 characters at offset 371.
        /// </summary>
        private System.String _legalSpeedPostedCode = System.String.Empty;
        public System.String LegalSpeedPostedCode
        {
            get { return _legalSpeedPostedCode; }
            set
            {
                if (value.Length > 6)
                {
                    _legalSpeedPostedCode = value.Substring(0, 6);
                }
                else
                {
                    _legalSpeedPostedCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 37: 6 characters at offset 377.
        /// </summary>
        private System.String _travelDirectionBeforeCrashCode = System.String.Empty;
        public System.String TravelDirectionBeforeCrashCode
        {
            get { return _travelDirectionBeforeCrashCode; }
            set
            {
                if (value.Length > 6)
                {
                    _travelDirectionBeforeCrashCode = value.Substring(0, 6);
                }
                else
                {
                    _travelDirectionBeforeCrashCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 38: 6 characters at offset 383.
        /// </summary>
        private System.String _actionManeuverCode = System.String.Empty;
        public System.String ActionManeuverCode
        {
            get { return _actionManeuverCode; }
            set
            {
                if (value.Length > 6)
                {
                    _actionManeuverCode = value.Substring(0, 6);
                }
                else
                {
                    _actionManeuverCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 39: 6 characters at offset 389.
        /// </summary>
        private System.String _vehicleContributingCircumstancesCode1 = System.String.Empty;
        public System.String VehicleContributingCircumstancesCode1
        {
            get { return _vehicleContributingCircumstancesCode1; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleContributingCircumstancesCode1 = value.Substring(0, 6);
                }
                else
                {
                    _vehicleContributingCircumstancesCode1 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 40: 6 characters at offset 395.
        /// </summary>
        private System.String _vehicleContributingCircumstancesCode2 = System.String.Empty;
        public System.String VehicleContributingCircumstancesCode2
        {
            get { return _vehicleContributingCircumstancesCode2; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleContributingCircumstancesCode2 = value.Substring(0, 6);
                }
                else
                {
                    _vehicleContributingCircumstancesCode2 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 41: 6 characters at offset 401. It is the first of five consecutive six-character
        /// slots, numbered in record order.
        /// </summary>
        private System.String _eventSequenceCode1 = System.String.Empty;
        public System.String EventSequenceCode1
        {
            get { return _eventSequenceCode1; }
            set
            {
                if (value.Length > 6)
                {
                    _eventSequenceCode1 = value.Substring(0, 6);
                }
                else
                {
                    _eventSequenceCode1 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 42: 6 characters at offset 407.
        /// </summary>
        private System.String _eventSequenceCode2 = System.String.Empty;
        public System.String EventSequenceCode2
        {
            get { return _eventSequenceCode2; }
            set
            {
                if (value.Length > 6)
                {
                    _eventSequenceCode2 = value.Substring(0, 6);
                }
                else
                {
                    _eventSequenceCode2 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 43: 6 characters at offset 413.
        /// </summary>
        private System.String _eventSequenceCode3 = System.String.Empty;
        public System.String EventSequenceCode3
        {
            get { return _eventSequenceCode3; }
            set
            {
                if (value.Length > 6)
                {
                    _eventSequenceCode3 = value.Substring(0, 6);
                }
                else
                {
                    _eventSequenceCode3 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 44: 6 characters at offset 419.
        /// </summary>
        private System.String _eventSequenceCode4 = System.String.Empty;
        public System.String EventSequenceCode4
        {
            get { return _eventSequenceCode4; }
            set
            {
                if (value.Length > 6)
                {
                    _eventSequenceCode4 = value.Substring(0, 6);
                }
                else
                {
                    _eventSequenceCode4 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 45: 6 characters at offset 425.
        /// </summary>
        private System.String _eventSequenceCode5 = System.String.Empty;
        public System.String EventSequenceCode5
        {
            get { return _eventSequenceCode5; }
            set
            {
                if (value.Length > 6)
                {
                    _eventSequenceCode5 = value.Substring(0, 6);
                }
                else
                {
                    _eventSequenceCode5 = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 46: 6 characters at offset 431.
        /// </summary>
        private System.String _firstHarmfulEventCode = System.String.Empty;
        public System.String FirstHarmfulEventCode
        {
            get { return _firstHarmfulEventCode; }
            set
            {
                if (value.Length > 6)
                {
                    _firstHarmfulEventCode = value.Substring(0, 6);
                }
                else
                {
                    _firstHarmfulEventCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 47: 6 characters at offset 437.
        /// </summary>
        private System.String _mostHarmfulEventCode = System.String.Empty;
        public System.String MostHarmfulEventCode
        {
            get { return _mostHarmfulEventCode; }
            set
            {
                if (value.Length > 6)
                {
                    _mostHarmfulEventCode = value.Substring(0, 6);
                }
                else
                {
                    _mostHarmfulEventCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 48: 6 characters at offset 443.
        /// </summary>
        private System.String _initialImpactAreaCode = System.String.Empty;
        public System.String InitialImpactAreaCode
        {
            get { return _initialImpactAreaCode; }
            set
            {
                if (value.Length > 6)
                {
                    _initialImpactAreaCode = value.Substring(0, 6);
                }
                else
                {
                    _initialImpactAreaCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 49: 6 characters at offset 449.
        /// </summary>
        private System.String _mostDamagedAreaCode = System.String.Empty;
        public System.String MostDamagedAreaCode
        {
            get { return _mostDamagedAreaCode; }
            set
            {
                if (value.Length > 6)
                {
                    _mostDamagedAreaCode = value.Substring(0, 6);
                }
                else
                {
                    _mostDamagedAreaCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 50: 50 characters at offset 455. It is one free-text slot, and the class does not
        /// split its contents into separate codes.
        /// </summary>
        private System.String _damagedAreaCodeListText = System.String.Empty;
        public System.String DamagedAreaCodeListText
        {
            get { return _damagedAreaCodeListText; }
            set
            {
                if (value.Length > 50)
                {
                    _damagedAreaCodeListText = value.Substring(0, 50);
                }
                else
                {
                    _damagedAreaCodeListText = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 51: 6 characters at offset 505.
        /// </summary>
        private System.String _underrideOverrideCode = System.String.Empty;
        public System.String UnderrideOverrideCode
        {
            get { return _underrideOverrideCode; }
            set
            {
                if (value.Length > 6)
                {
                    _underrideOverrideCode = value.Substring(0, 6);
                }
                else
                {
                    _underrideOverrideCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 52: 6 characters at offset 511.
        /// </summary>
        private System.String _damageExtentCode = System.String.Empty;
        public System.String DamageExtentCode
        {
            get { return _damageExtentCode; }
            set
            {
                if (value.Length > 6)
                {
                    _damageExtentCode = value.Substring(0, 6);
                }
                else
                {
                    _damageExtentCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 53: 10 characters at offset 517, stored as text. An amount written with more than
        /// 10 characters loses its right-hand characters.
        /// </summary>
        private System.String _damageEstimateAmount = System.String.Empty;
        public System.String DamageEstimateAmount
        {
            get { return _damageEstimateAmount; }
            set
            {
                if (value.Length > 10)
                {
                    _damageEstimateAmount = value.Substring(0, 10);
                }
                else
                {
                    _damageEstimateAmount = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 54: 6 characters at offset 527.
        /// </summary>
        private System.String _towedToCode = System.String.Empty;
        public System.String TowedToCode
        {
            get { return _towedToCode; }
            set
            {
                if (value.Length > 6)
                {
                    _towedToCode = value.Substring(0, 6);
                }
                else
                {
                    _towedToCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 55: 30 characters at offset 533.
        /// </summary>
        private System.String _towedToText = System.String.Empty;
        public System.String TowedToText
        {
            get { return _towedToText; }
            set
            {
                if (value.Length > 30)
                {
                    _towedToText = value.Substring(0, 30);
                }
                else
                {
                    _towedToText = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 56: 6 characters at offset 563.
        /// </summary>
        private System.String _towedByCode = System.String.Empty;
        public System.String TowedByCode
        {
            get { return _towedByCode; }
            set
            {
                if (value.Length > 6)
                {
                    _towedByCode = value.Substring(0, 6);
                }
                else
                {
                    _towedByCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 57: 30 characters at offset 569.
        /// </summary>
        private System.String _towedByText = System.String.Empty;
        public System.String TowedByText
        {
            get { return _towedByText; }
            set
            {
                if (value.Length > 30)
                {
                    _towedByText = value.Substring(0, 30);
                }
                else
                {
                    _towedByText = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 58: 6 characters at offset 599.
        /// </summary>
        private System.String _vehicleRemovalTypeCode = System.String.Empty;
        public System.String VehicleRemovalTypeCode
        {
            get { return _vehicleRemovalTypeCode; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleRemovalTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _vehicleRemovalTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 59: 3 characters at offset 605, stored as text rather than as a number.
        /// </summary>
        private System.String _occupantsQuantity = System.String.Empty;
        public System.String OccupantsQuantity
        {
            get { return _occupantsQuantity; }
            set
            {
                if (value.Length > 3)
                {
                    _occupantsQuantity = value.Substring(0, 3);
                }
                else
                {
                    _occupantsQuantity = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 60: 8 characters at offset 608, stored as unchecked text.
        /// </summary>
        private System.String _createdDate = System.String.Empty;
        public System.String CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 61: 4 characters at offset 616.
        /// </summary>
        private System.String _createdTime = System.String.Empty;
        public System.String CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 62: 7 characters at offset 620.
        /// </summary>
        private System.String _createdID = System.String.Empty;
        public System.String CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 63: 8 characters at offset 627.
        /// </summary>
        private System.String _modifiedDate = System.String.Empty;
        public System.String ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 64: 4 characters at offset 635.
        /// </summary>
        private System.String _modifiedTime = System.String.Empty;
        public System.String ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 65: 7 characters at offset 639.
        /// </summary>
        private System.String _modifiedID = System.String.Empty;
        public System.String ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 66: 8 characters at offset 646.
        /// </summary>
        private System.String _insuranceExpDate = System.String.Empty;
        public System.String InsuranceExpDate
        {
            get { return _insuranceExpDate; }
            set
            {
                if (value.Length > 8)
                {
                    _insuranceExpDate = value.Substring(0, 8);
                }
                else
                {
                    _insuranceExpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 67: 114 characters at offset 654, closing the record at 654 + 114 = 768. It is
        /// read and written like any data field, so whatever text sits in these positions of a
        /// parsed buffer is kept and written back.
        /// </summary>
        private System.String _filler = System.String.Empty;
        public System.String Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 114)
                {
                    _filler = value.Substring(0, 114);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 114);
                }
            }
        }
        
        #endregion

        #endregion


        #region GeneralFunctions
        
        #region IDisposable and Destructors
        
        // Implement IDisposable.
        public void Dispose()
        {
            // The private overload only records the disposal.
            Dispose(true);

            // Prevents GC from calling Finalize()
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the _disposed flag decides what happens, whatever the argument, so repeated calls
        /// change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }

        #endregion


        #region BuilderMethods

        /// <summary>
        /// Maps an index to its property name; tRecBuffer uses it to spot a VarPortion field. Its
        /// case order must match tFieldLength, tGetFieldValue and tSetFieldValue case for case.
        /// </summary>
        public System.String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "CrUnitGUID";
                case 2:
                    return "VehID";
                case 3:
                    return "ParkedYNCode";
                case 4:
                    return "HitAndRunCode";
                case 5:
                    return "PlateType";
                case 6:
                    return "PlateColorCode";
                case 7:
                    return "RegState";
                case 8:
                    return "RegNum";
                case 9:
                    return "RegIssuedDate";
                case 10:
                    return "RegExpDate";
                case 11:
                    return "RegStatus";
                case 12:
                    return "RegStatusDate";
                case 13:
                    return "VIN";
                case 14:
                    return "Make";
                case 15:
                    return "Model";
                case 16:
                    return "VehYr";
                case 17:
                    return "Style";
                case 18:
                    return "Color1";
                case 19:
                    return "Color2";
                case 20:
                    return "ColorForStateFormCode";
                case 21:
                    return "VehicleTypeCode";
                case 22:
                    return "VehicleBodyTypeCode";
                case 23:
                    return "VehicleUseCode";
                case 24:
                    return "EmergencyUseIndicationCode";
                case 25:
                    return "OversizedLoadCode";
                case 26:
                    return "InsuranceCompanyName";
                case 27:
                    return "InsurancePolicyID";
                case 28:
                    return "InsuranceStatusCode";
                case 29:
                    return "InsuranceVerificationCode";
                case 30:
                    return "InsurancePhone";
                case 31:
                    return "SpeedBeforeCrashRate";
                case 32:
                    return "SpeedBeforeCrashCode";
                case 33:
                    return "SpeedMeasuredByCode";
                case 34:
                    return "LegalSpeedRate";
                case 35:
                    return "LegalSpeedCode";
                case 36:
                    return "LegalSpeedPostedCode";
                case 37:
                    return "TravelDirectionBeforeCrashCode";
                case 38:
                    return "ActionManeuverCode";
                case 39:
                    return "VehicleContributingCircumstancesCode1";
                case 40:
                    return "VehicleContributingCircumstancesCode2";
                case 41:
                    return "EventSequenceCode1";
                case 42:
                    return "EventSequenceCode2";
                case 43:
                    return "EventSequenceCode3";
                case 44:
                    return "EventSequenceCode4";
                case 45:
                    return "EventSequenceCode5";
                case 46:
                    return "FirstHarmfulEventCode";
                case 47:
                    return "MostHarmfulEventCode";
                case 48:
                    return "InitialImpactAreaCode";
                case 49:
                    return "MostDamagedAreaCode";
                case 50:
                    return "DamagedAreaCodeListText";
                case 51:
                    return "UnderrideOverrideCode";
                case 52:
                    return "DamageExtentCode";
                case 53:
                    return "DamageEstimateAmount";
                case 54:
                    return "TowedToCode";
                case 55:
                    return "TowedToText";
                case 56:
                    return "TowedByCode";
                case 57:
                    return "TowedByText";
                case 58:
                    return "VehicleRemovalTypeCode";
                case 59:
                    return "OccupantsQuantity";
                case 60:
                    return "CreatedDate";
                case 61:
                    return "CreatedTime";
                case 62:
                    return "CreatedID";
                case 63:
                    return "ModifiedDate";
                case 64:
                    return "ModifiedTime";
                case 65:
                    return "ModifiedID";
                case 66:
                    return "InsuranceExpDate";
                case 67:
                    return "Filler";
                default:
                    // Indexes outside 0 to 67 have no name.
                    return System.String.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName: it matches names exactly and case-sensitively. Unknown names,
        /// including null, reach the default.
        /// </summary>
        public short tFieldByName(System.String fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "CrUnitGUID":
                    return 1;
                case "VehID":
                    return 2;
                case "ParkedYNCode":
                    return 3;
                case "HitAndRunCode":
                    return 4;
                case "PlateType":
                    return 5;
                case "PlateColorCode":
                    return 6;
                case "RegState":
                    return 7;
                case "RegNum":
                    return 8;
                case "RegIssuedDate":
                    return 9;
                case "RegExpDate":
                    return 10;
                case "RegStatus":
                    return 11;
                case "RegStatusDate":
                    return 12;
                case "VIN":
                    return 13;
                case "Make":
                    return 14;
                case "Model":
                    return 15;
                case "VehYr":
                    return 16;
                case "Style":
                    return 17;
                case "Color1":
                    return 18;
                case "Color2":
                    return 19;
                case "ColorForStateFormCode":
                    return 20;
                case "VehicleTypeCode":
                    return 21;
                case "VehicleBodyTypeCode":
                    return 22;
                case "VehicleUseCode":
                    return 23;
                case "EmergencyUseIndicationCode":
                    return 24;
                case "OversizedLoadCode":
                    return 25;
                case "InsuranceCompanyName":
                    return 26;
                case "InsurancePolicyID":
                    return 27;
                case "InsuranceStatusCode":
                    return 28;
                case "InsuranceVerificationCode":
                    return 29;
                case "InsurancePhone":
                    return 30;
                case "SpeedBeforeCrashRate":
                    return 31;
                case "SpeedBeforeCrashCode":
                    return 32;
                case "SpeedMeasuredByCode":
                    return 33;
                case "LegalSpeedRate":
                    return 34;
                case "LegalSpeedCode":
                    return 35;
                case "LegalSpeedPostedCode":
                    return 36;
                case "TravelDirectionBeforeCrashCode":
                    return 37;
                case "ActionManeuverCode":
                    return 38;
                case "VehicleContributingCircumstancesCode1":
                    return 39;
                case "VehicleContributingCircumstancesCode2":
                    return 40;
                case "EventSequenceCode1":
                    return 41;
                case "EventSequenceCode2":
                    return 42;
                case "EventSequenceCode3":
                    return 43;
                case "EventSequenceCode4":
                    return 44;
                case "EventSequenceCode5":
                    return 45;
                case "FirstHarmfulEventCode":
                    return 46;
                case "MostHarmfulEventCode":
                    return 47;
                case "InitialImpactAreaCode":
                    return 48;
                case "MostDamagedAreaCode":
                    return 49;
                case "DamagedAreaCodeListText":
                    return 50;
                case "UnderrideOverrideCode":
                    return 51;
                case "DamageExtentCode":
                    return 52;
                case "DamageEstimateAmount":
                    return 53;
                case "TowedToCode":
                    return 54;
                case "TowedToText":
                    return 55;
                case "TowedByCode":
                    return 56;
                case "TowedByText":
                    return 57;
                case "VehicleRemovalTypeCode":
                    return 58;
                case "OccupantsQuantity":
                    return 59;
                case "CreatedDate":
                    return 60;
                case "CreatedTime":
                    return 61;
                case "CreatedID":
                    return 62;
                case "ModifiedDate":
                    return 63;
                case "ModifiedTime":
                    return 64;
                case "ModifiedID":
                    return 65;
                case "InsuranceExpDate":
                    return 66;
                case "Filler":
                    return 67;
                default:
                    // The -1 result is outside every table, so passing it on gives an empty value
                    // from tGetFieldValue, a width of 0 from tFieldLength and no effect in
                    // tSetFieldValue.
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field inside tRecBuffer. Each entry is the previous start plus
        /// the previous width from tFieldLength; for example, field 2 starts at 20 + 32 = 52.
        /// tRecBuffer advances by widths and does not read this table, so a change of width
        /// requires updating every later start here by hand.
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
                    return 84;
                case 4:
                    return 90;
                case 5:
                    return 96;
                case 6:
                    return 106;
                case 7:
                    return 112;
                case 8:
                    return 114;
                case 9:
                    return 126;
                case 10:
                    return 134;
                case 11:
                    return 142;
                case 12:
                    return 148;
                case 13:
                    return 156;
                case 14:
                    return 173;
                case 15:
                    return 177;
                case 16:
                    return 207;
                case 17:
                    return 211;
                case 18:
                    return 213;
                case 19:
                    return 219;
                case 20:
                    return 225;
                case 21:
                    return 231;
                case 22:
                    return 237;
                case 23:
                    return 243;
                case 24:
                    return 249;
                case 25:
                    return 255;
                case 26:
                    return 261;
                case 27:
                    return 291;
                case 28:
                    return 321;
                case 29:
                    return 327;
                case 30:
                    return 333;
                case 31:
                    return 347;
                case 32:
                    return 350;
                case 33:
                    return 356;
                case 34:
                    return 362;
                case 35:
                    return 365;
                case 36:
                    return 371;
                case 37:
                    return 377;
                case 38:
                    return 383;
                case 39:
                    return 389;
                case 40:
                    return 395;
                case 41:
                    return 401;
                case 42:
                    return 407;
                case 43:
                    return 413;
                case 44:
                    return 419;
                case 45:
                    return 425;
                case 46:
                    return 431;
                case 47:
                    return 437;
                case 48:
                    return 443;
                case 49:
                    return 449;
                case 50:
                    return 455;
                case 51:
                    return 505;
                case 52:
                    return 511;
                case 53:
                    return 517;
                case 54:
                    return 527;
                case 55:
                    return 533;
                case 56:
                    return 563;
                case 57:
                    return 569;
                case 58:
                    return 599;
                case 59:
                    return 605;
                case 60:
                    return 608;
                case 61:
                    return 616;
                case 62:
                    return 620;
                case 63:
                    return 627;
                case 64:
                    return 635;
                case 65:
                    return 639;
                case 66:
                    return 646;
                case 67:
                    return 654;
                default:
                    // Out-of-range indexes return 0, the same value as field 0, so the result
                    // alone does not reveal a bad index.
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. These numbers must equal the limits hard-coded in the matching
        /// property setters and add up to tFixedRecLen (768), because tRecBuffer pads and slices by
        /// these widths while the setters cut to their own.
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
                    return 32;
                case 3:
                    return 6;
                case 4:
                    return 6;
                case 5:
                    return 10;
                case 6:
                    return 6;
                case 7:
                    return 2;
                case 8:
                    return 12;
                case 9:
                    return 8;
                case 10:
                    return 8;
                case 11:
                    return 6;
                case 12:
                    return 8;
                case 13:
                    return 17;
                case 14:
                    return 4;
                case 15:
                    return 30;
                case 16:
                    return 4;
                case 17:
                    return 2;
                case 18:
                    return 6;
                case 19:
                    return 6;
                case 20:
                    return 6;
                case 21:
                    return 6;
                case 22:
                    return 6;
                case 23:
                    return 6;
                case 24:
                    return 6;
                case 25:
                    return 6;
                case 26:
                    return 30;
                case 27:
                    return 30;
                case 28:
                    return 6;
                case 29:
                    return 6;
                case 30:
                    return 14;
                case 31:
                    return 3;
                case 32:
                    return 6;
                case 33:
                    return 6;
                case 34:
                    return 3;
                case 35:
                    return 6;
                case 36:
                    return 6;
                case 37:
                    return 6;
                case 38:
                    return 6;
                case 39:
                    return 6;
                case 40:
                    return 6;
                case 41:
                    return 6;
                case 42:
                    return 6;
                case 43:
                    return 6;
                case 44:
                    return 6;
                case 45:
                    return 6;
                case 46:
                    return 6;
                case 47:
                    return 6;
                case 48:
                    return 6;
                case 49:
                    return 6;
                case 50:
                    return 50;
                case 51:
                    return 6;
                case 52:
                    return 6;
                case 53:
                    return 10;
                case 54:
                    return 6;
                case 55:
                    return 30;
                case 56:
                    return 6;
                case 57:
                    return 30;
                case 58:
                    return 6;
                case 59:
                    return 3;
                case 60:
                    return 8;
                case 61:
                    return 4;
                case 62:
                    return 7;
                case 63:
                    return 8;
                case 64:
                    return 4;
                case 65:
                    return 7;
                case 66:
                    return 8;
                case 67:
                    return 114;
                default:
                    // An unknown index gives width 0. In tRecBuffer's setter, width 0 makes
                    // GetField take the rest of the record, and in its getter PadRight(0) adds
                    // nothing.
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the stored, already capped value. With AutoTrimFields off it is already full
        /// width; with it on it may be shorter, and tRecBuffer pads it.
        /// </summary>
        public System.String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return CrUnitGUID;
                case 2:
                    return VehID;
                case 3:
                    return ParkedYNCode;
                case 4:
                    return HitAndRunCode;
                case 5:
                    return PlateType;
                case 6:
                    return PlateColorCode;
                case 7:
                    return RegState;
                case 8:
                    return RegNum;
                case 9:
                    return RegIssuedDate;
                case 10:
                    return RegExpDate;
                case 11:
                    return RegStatus;
                case 12:
                    return RegStatusDate;
                case 13:
                    return VIN;
                case 14:
                    return Make;
                case 15:
                    return Model;
                case 16:
                    return VehYr;
                case 17:
                    return Style;
                case 18:
                    return Color1;
                case 19:
                    return Color2;
                case 20:
                    return ColorForStateFormCode;
                case 21:
                    return VehicleTypeCode;
                case 22:
                    return VehicleBodyTypeCode;
                case 23:
                    return VehicleUseCode;
                case 24:
                    return EmergencyUseIndicationCode;
                case 25:
                    return OversizedLoadCode;
                case 26:
                    return InsuranceCompanyName;
                case 27:
                    return InsurancePolicyID;
                case 28:
                    return InsuranceStatusCode;
                case 29:
                    return InsuranceVerificationCode;
                case 30:
                    return InsurancePhone;
                case 31:
                    return SpeedBeforeCrashRate;
                case 32:
                    return SpeedBeforeCrashCode;
                case 33:
                    return SpeedMeasuredByCode;
                case 34:
                    return LegalSpeedRate;
                case 35:
                    return LegalSpeedCode;
                case 36:
                    return LegalSpeedPostedCode;
                case 37:
                    return TravelDirectionBeforeCrashCode;
                case 38:
                    return ActionManeuverCode;
                case 39:
                    return VehicleContributingCircumstancesCode1;
                case 40:
                    return VehicleContributingCircumstancesCode2;
                case 41:
                    return EventSequenceCode1;
                case 42:
                    return EventSequenceCode2;
                case 43:
                    return EventSequenceCode3;
                case 44:
                    return EventSequenceCode4;
                case 45:
                    return EventSequenceCode5;
                case 46:
                    return FirstHarmfulEventCode;
                case 47:
                    return MostHarmfulEventCode;
                case 48:
                    return InitialImpactAreaCode;
                case 49:
                    return MostDamagedAreaCode;
                case 50:
                    return DamagedAreaCodeListText;
                case 51:
                    return UnderrideOverrideCode;
                case 52:
                    return DamageExtentCode;
                case 53:
                    return DamageEstimateAmount;
                case 54:
                    return TowedToCode;
                case 55:
                    return TowedToText;
                case 56:
                    return TowedByCode;
                case 57:
                    return TowedByText;
                case 58:
                    return VehicleRemovalTypeCode;
                case 59:
                    return OccupantsQuantity;
                case 60:
                    return CreatedDate;
                case 61:
                    return CreatedTime;
                case 62:
                    return CreatedID;
                case 63:
                    return ModifiedDate;
                case 64:
                    return ModifiedTime;
                case 65:
                    return ModifiedID;
                case 66:
                    return InsuranceExpDate;
                case 67:
                    return Filler;
                default:
                    // Indexes outside 0 to 67 read as empty, which tRecBuffer pads to a width of
                    // 0.
                    return System.String.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public property, so a value set by index is capped, trimmed or
        /// padded exactly like a direct assignment. A null value throws from the property setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNum = fieldValue;
                    return;
                case 1:
                    CrUnitGUID = fieldValue;
                    return;
                case 2:
                    VehID = fieldValue;
                    return;
                case 3:
                    ParkedYNCode = fieldValue;
                    return;
                case 4:
                    HitAndRunCode = fieldValue;
                    return;
                case 5:
                    PlateType = fieldValue;
                    return;
                case 6:
                    PlateColorCode = fieldValue;
                    return;
                case 7:
                    RegState = fieldValue;
                    return;
                case 8:
                    RegNum = fieldValue;
                    return;
                case 9:
                    RegIssuedDate = fieldValue;
                    return;
                case 10:
                    RegExpDate = fieldValue;
                    return;
                case 11:
                    RegStatus = fieldValue;
                    return;
                case 12:
                    RegStatusDate = fieldValue;
                    return;
                case 13:
                    VIN = fieldValue;
                    return;
                case 14:
                    Make = fieldValue;
                    return;
                case 15:
                    Model = fieldValue;
                    return;
                case 16:
                    VehYr = fieldValue;
                    return;
                case 17:
                    Style = fieldValue;
                    return;
                case 18:
                    Color1 = fieldValue;
                    return;
                case 19:
                    Color2 = fieldValue;
                    return;
                case 20:
                    ColorForStateFormCode = fieldValue;
                    return;
                case 21:
                    VehicleTypeCode = fieldValue;
                    return;
                case 22:
                    VehicleBodyTypeCode = fieldValue;
                    return;
                case 23:
                    VehicleUseCode = fieldValue;
                    return;
                case 24:
                    EmergencyUseIndicationCode = fieldValue;
                    return;
                case 25:
                    OversizedLoadCode = fieldValue;
                    return;
                case 26:
                    InsuranceCompanyName = fieldValue;
                    return;
                case 27:
                    InsurancePolicyID = fieldValue;
                    return;
                case 28:
                    InsuranceStatusCode = fieldValue;
                    return;
                case 29:
                    InsuranceVerificationCode = fieldValue;
                    return;
                case 30:
                    InsurancePhone = fieldValue;
                    return;
                case 31:
                    SpeedBeforeCrashRate = fieldValue;
                    return;
                case 32:
                    SpeedBeforeCrashCode = fieldValue;
                    return;
                case 33:
                    SpeedMeasuredByCode = fieldValue;
                    return;
                case 34:
                    LegalSpeedRate = fieldValue;
                    return;
                case 35:
                    LegalSpeedCode = fieldValue;
                    return;
                case 36:
                    LegalSpeedPostedCode = fieldValue;
                    return;
                case 37:
                    TravelDirectionBeforeCrashCode = fieldValue;
                    return;
                case 38:
                    ActionManeuverCode = fieldValue;
                    return;
                case 39:
                    VehicleContributingCircumstancesCode1 = fieldValue;
                    return;
                case 40:
                    VehicleContributingCircumstancesCode2 = fieldValue;
                    return;
                case 41:
                    EventSequenceCode1 = fieldValue;
                    return;
                case 42:
                    EventSequenceCode2 = fieldValue;
                    return;
                case 43:
                    EventSequenceCode3 = fieldValue;
                    return;
                case 44:
                    EventSequenceCode4 = fieldValue;
                    return;
                case 45:
                    EventSequenceCode5 = fieldValue;
                    return;
                case 46:
                    FirstHarmfulEventCode = fieldValue;
                    return;
                case 47:
                    MostHarmfulEventCode = fieldValue;
                    return;
                case 48:
                    InitialImpactAreaCode = fieldValue;
                    return;
                case 49:
                    MostDamagedAreaCode = fieldValue;
                    return;
                case 50:
                    DamagedAreaCodeListText = fieldValue;
                    return;
                case 51:
                    UnderrideOverrideCode = fieldValue;
                    return;
                case 52:
                    DamageExtentCode = fieldValue;
                    return;
                case 53:
                    DamageEstimateAmount = fieldValue;
                    return;
                case 54:
                    TowedToCode = fieldValue;
                    return;
                case 55:
                    TowedToText = fieldValue;
                    return;
                case 56:
                    TowedByCode = fieldValue;
                    return;
                case 57:
                    TowedByText = fieldValue;
                    return;
                case 58:
                    VehicleRemovalTypeCode = fieldValue;
                    return;
                case 59:
                    OccupantsQuantity = fieldValue;
                    return;
                case 60:
                    CreatedDate = fieldValue;
                    return;
                case 61:
                    CreatedTime = fieldValue;
                    return;
                case 62:
                    CreatedID = fieldValue;
                    return;
                case 63:
                    ModifiedDate = fieldValue;
                    return;
                case 64:
                    ModifiedTime = fieldValue;
                    return;
                case 65:
                    ModifiedID = fieldValue;
                    return;
                case 66:
                    InsuranceExpDate = fieldValue;
                    return;
                case 67:
                    Filler = fieldValue;
                    return;
                default:
                    // Unknown indexes are ignored without an error.
                    return;
            }
        }

        /// <summary>
        /// Resets every field by index. With AutoTrimFields off, each setter pads, so cleared
        /// fields hold spaces of full width (20 in CaseNum) rather than empty strings. Either way,
        /// tRecBuffer then returns 768 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, System.String.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and parsing it into this one. Values
        /// therefore pass through this instance's AutoTrimFields rule, not the source's. A null
        /// source, another type or any exception clears every field instead.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. The property is
                    // looked up on this instance's type and read from the source, so a source
                    // whose type merely shares the name fails in GetValue and ends in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The value read is the source's full record string, which the tRecBuffer
                        // setter then slices field by field.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first GetField slice fail, so every
                        // field is set to empty and then trimmed or padded.
                        tRecBuffer = System.String.Empty;
                    }
                }
                else
                {
                    // A null source is cleared the same way as a type mismatch.
                    tRecBuffer = System.String.Empty;
                }
            }
            catch
            {
                // Clearing here means a failed copy leaves every field reset rather than mixed
                // with old values.
                tRecBuffer = System.String.Empty;
            }
        }

        /// <summary>
        /// Setters call this only after checking that the value fits the width, so padding yields
        /// exactly fieldLength characters. Trim removes white space at both ends. Example: " 42"
        /// with width 3 becomes "42" when trimming is on and stays " 42" otherwise.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, short fieldLength)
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
            // Must run before the AddToRecord calls of a build, because AddToRecord appends to
            // whatever this field already holds.
            _recordToBuild = System.String.Empty;
        }

        /// <summary>
        /// A positive width pads the text to that width before appending; zero or a negative width
        /// appends it unchanged. tRecBuffer passes -1 because it pads each value itself.
        /// </summary>
        private void AddToRecord(System.String field, short fieldLength)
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
        /// Input saved by PrepGetField for the GetField calls that follow.
        /// </summary>
        private System.String _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character. The value -1 means the input is used up
        /// or a slice failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(System.String entireRecord)
        {
            _recordToSplit = entireRecord;
            // GetField subtracts 1 from this position before calling Substring.
            _nextStartField = 1; //Record is 1 based
        }

        /// <summary>
        /// Returns the next slice of the saved input and moves the position forward by its width. A
        /// width of 0 or less returns the whole remainder.
        /// </summary>
        private System.String GetField(short fieldLength)
        {
            // Stays empty when reading has already ended, which is what later fields receive.
            System.String retValue = System.String.Empty;

            try
            {
                // Once the position is -1, nothing more is read.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // input is null, and the catch then ends reading, so a short final slice
                        // is never returned. Example: with 10 characters left and width 14, the
                        // result is an empty string, not those 10 characters.
                        retValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end also ends reading. After a 768-character
                        // record, Filler's slice moves the position to 769, which exceeds the
                        // length and sets -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the current position to the end, after which
                        // reading stops.
                        retValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception ends reading for all later fields as well.
                _nextStartField = -1;
                return System.String.Empty;
            }

            return retValue;
        }

        /// <summary>
        /// Collects the padded fields between PrepAddToRecord and GetRecord.
        /// </summary>
        private System.String _recordToBuild;
        /// <summary>
        /// Sets only a minimum width. Shorter text is padded with spaces up to smallestLength, and
        /// longer text is returned whole. Example: 700 characters with a minimum of 768 give 768,
        /// while 800 characters stay 800.
        /// </summary>
        private System.String GetRecord(short smallestLength)
        {
            System.String retValue = System.String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already produces exactly smallestLength characters, which the
                    // Substring keeps.
                    retValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retValue = _recordToBuild;
                }
            }
            else
            {
                // Text at or above the minimum passes through unchanged and is never cut.
                retValue = _recordToBuild;
            }

            return retValue;

        }

        #endregion

        #endregion
        
    }
}
