/*
 * Maps one fixed-width text record of 254 characters onto 57 string properties and back again.
 * Each property setter cuts its value to that field's width, then either trims it or right-pads
 * it, depending on AutoTrimFields. Reading tRecBuffer walks field indices 0 to 56 through
 * tFieldName, tGetFieldValue and tFieldLength, then pads and joins the values. Writing tRecBuffer
 * slices the incoming string at the same widths and sends each slice through tSetFieldValue into
 * the property setters. The index-keyed switch methods must agree with each other and with the
 * setters' widths, and the builder and splitter keep cursor state in instance fields between a
 * Prep call and the loop that follows it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{	
    #region Class AcNJUnit

    /// <summary>
    /// Because the type is marked serializable, a formatter that serializes fields also carries the
    /// trim flag, the dispose flag and the builder and splitter scratch fields along with the 57
    /// values.
    /// </summary>
    [System.Serializable()]
    public class AcNJUnit : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Every backing field starts as string.Empty and AutoTrimFields starts false, so reading
        /// tRecBuffer on a fresh instance yields 254 spaces: each empty value is padded to its
        /// width, and the widths sum to 254.
        /// </summary>
        public AcNJUnit()
        {
		}

        /// <summary>
        /// Runs the private Dispose(true) and then tells the garbage collector to skip finalization
        /// for this instance. No member shown here holds a resource, so disposal only flips a flag.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code; put clean-up code in Dispose(bool disposing) instead
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set once by Dispose(bool). No other member reads it, so properties and tRecBuffer keep
        /// working after Dispose.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Sets _disposed the first time it runs. A repeat call finds the flag already set and does
        /// nothing. The disposing argument does not change the result.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

		#region Public Properties

        /// <summary>
        /// Chooses how values no wider than their field are stored: trimmed of leading and trailing
        /// whitespace when true, right-padded to the field width when false. Changing it rewrites
        /// all 57 stored values at once.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }

            set
            {
                // This must be assigned before the round trip below, because every property setter
                // reads _autoTrimFields while it stores a value.
                _autoTrimFields = value;
                // This self-assignment is a round trip. The getter builds the 254-character record
                // from the current values, and the setter splits it and pushes every slice back
                // through the property setters under the new mode. Example: UnitNum "7" with
                // trimming on. Turning trimming off emits "7  " at offset 20 and stores "7  ", and
                // turning it back on stores "7" again.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Bound for every field loop in this class. Indices 0 to tFieldCount - 1, which is 0 to
        /// 56, are the only ones that the switch methods recognise.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Minimum length that GetRecord pads the built record to. A record that is already this
        /// long or longer is not cut.
        /// </summary>
        public short tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }

        /// <summary>
        /// Defaults to false, so values are padded to their field width unless a caller turns
        /// trimming on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the last field's start offset (253) plus its width (1), which is the same as the
        /// sum of all 57 widths in tFieldLength. If a width changes, this must change with it.
        /// </summary>
        private short _fixedRecordLength = 254;
        /// <summary>
        /// Must equal the number of cases in each index switch (0 through 56). Adding a field means
        /// updating this value, all six switch methods and a new property.
        /// </summary>
        private int _fieldCount = 57;
        /// <summary>
        /// The whole record as one string. The getter serializes the properties in index order and
        /// the setter parses a record into them. Both use the shared scratch fields below, so only
        /// one build or split can run on an instance at a time.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Holds the finished record returned below.
                string _tFullString = String.Empty;
                // Resets _recordToBuild to empty. Without this reset, each read would append a
                // further 254 characters onto the record from the previous read.
                PrepAddToRecord();
                // Fields are appended in index order. The concatenation lines up with
                // tFieldStartPosition only because each start equals the previous start plus the
                // previous width.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Only a field named "VarPortion" gets variable-length handling. Any other
                    // name is padded to its fixed width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight lengthens but never shortens, so the widths hold because
                        // setters never store more than the field width. Example: AccidentNum
                        // "A12" stored trimmed becomes "A12" plus 17 spaces. Passing 0 makes
                        // AddToRecord append the padded text unchanged.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A variable-length field is appended exactly as stored, with no padding.
                        // The length -1 tells AddToRecord to add nothing, and the parser later
                        // reads such a field to the end of the string.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads the result to 254 when it is shorter and leaves it untouched when it is
                // equal or longer.
                _tFullString = GetRecord(tFixedRecLen);
                return _tFullString;
            }

            set
            {
                // Stores the incoming record and sets the one-based read cursor to 1. This must
                // happen before the loop, because GetField reads both values.
                PrepGetField(value);
                // Slices are taken one after another from the cursor, so field order here must
                // match the offsets a producer of the record used.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next tFieldLength(i) characters. If the record ends inside
                        // this field, the field and every later field get an empty string rather
                        // than a partial slice. Example: a 22-character record fills AccidentNum
                        // (characters 1 to 20), but UnitNum needs characters 21 to 23, so UnitNum
                        // and everything after it are set to empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A variable-length field receives everything from the cursor to the end
                        // of the record.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Backing store for index 0. Starting empty means the field serializes as blanks until it
        /// is assigned.
        /// </summary>
        private string _accidentNum = string.Empty;
        /// <summary>
        /// Field index 0, zero-based offset 0, 20 characters wide.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }
            set
            { 
                // A null value throws NullReferenceException here. Slices coming from GetField are
                // never null, so parsing a record does not reach that case.
                if (value.Length > 20)
                {
                    // An over-long value is cut to the width and stored without trimming or
                    // padding, even when AutoTrimFields is true. Example: a 22-character value
                    // whose characters 19 and 20 are spaces keeps those two spaces.
                    this._accidentNum = value.Substring(0, 20);
                    return;
                }
                // A value of 20 characters or fewer goes through GetAutoTrimmedField. Example: "
                // A12 " becomes "A12" when trimming is on, or "  A12 " plus 14 spaces when it is
                // off.
                this._accidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        private string _unitNum = string.Empty;
        /// <summary>
        /// Field index 1, offset 20, 3 characters wide. Example: "1234" is stored as "123".
        /// </summary>
        public string UnitNum
        {
            get
            {
                return _unitNum;
            }
            set
            { 
                // The cut keeps the leftmost characters. A value such as "0012" therefore loses
                // its last digit, not its leading zero.
                if (value.Length > 3)
                {
                    this._unitNum = value.Substring(0, 3);
                    return;
                }
                this._unitNum = GetAutoTrimmedField(value, 3);
            }
        }

        private string _unitType = string.Empty;
        /// <summary>
        /// Field index 2, offset 23, one character wide.
        /// </summary>
        public string UnitType
        {
            get
            {
                return _unitType;
            }
            set
            { 
                // For a one-character field, any longer input such as "AB" is stored as "A" in
                // either trim mode.
                if (value.Length > 1)
                {
                    this._unitType = value.Substring(0, 1);
                    return;
                }
                // With trimming on, a single space becomes an empty string. With it off, the space
                // is kept.
                this._unitType = GetAutoTrimmedField(value, 1);
            }
        }

        private string _regExpiration = string.Empty;
        /// <summary>
        /// Field index 3, offset 24, 8 characters wide.
        /// </summary>
        public string RegExpiration
        {
            get
            {
                return _regExpiration;
            }
            set
            { 
                if (value.Length > 8)
                {
                    this._regExpiration = value.Substring(0, 8);
                    return;
                }
                this._regExpiration = GetAutoTrimmedField(value, 8);
            }
        }

        private string _removalType = string.Empty;
        /// <summary>
        /// Field index 4, offset 32, one character wide.
        /// </summary>
        public string RemovalType
        {
            get
            {
                return _removalType;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._removalType = value.Substring(0, 1);
                    return;
                }
                this._removalType = GetAutoTrimmedField(value, 1);
            }
        }

        private string _removalAuthority = string.Empty;
        /// <summary>
        /// Field index 5, offset 33, one character wide.
        /// </summary>
        public string RemovalAuthority
        {
            get
            {
                return _removalAuthority;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._removalAuthority = value.Substring(0, 1);
                    return;
                }
                this._removalAuthority = GetAutoTrimmedField(value, 1);
            }
        }

        private string _removalReason = string.Empty;
        /// <summary>
        /// Field index 6, offset 34, one character wide.
        /// </summary>
        public string RemovalReason
        {
            get
            {
                return _removalReason;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._removalReason = value.Substring(0, 1);
                    return;
                }
                this._removalReason = GetAutoTrimmedField(value, 1);
            }
        }

        private string _alcDrugGiven = string.Empty;
        /// <summary>
        /// Field index 7, offset 35, one character wide.
        /// </summary>
        public string AlcDrugGiven
        {
            get
            {
                return _alcDrugGiven;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._alcDrugGiven = value.Substring(0, 1);
                    return;
                }
                this._alcDrugGiven = GetAutoTrimmedField(value, 1);
            }
        }

        private string _alcDrugType = string.Empty;
        /// <summary>
        /// Field index 8, offset 36, one character wide.
        /// </summary>
        public string AlcDrugType
        {
            get
            {
                return _alcDrugType;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._alcDrugType = value.Substring(0, 1);
                    return;
                }
                this._alcDrugType = GetAutoTrimmedField(value, 1);
            }
        }

        private string _alcDrugResult = string.Empty;
        /// <summary>
        /// Field index 9, offset 37, 2 characters wide. It is the only two-character field among
        /// offsets 32 to 41.
        /// </summary>
        public string AlcDrugResult
        {
            get
            {
                return _alcDrugResult;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._alcDrugResult = value.Substring(0, 2);
                    return;
                }
                this._alcDrugResult = GetAutoTrimmedField(value, 2);
            }
        }

        private string _hazMatYN = string.Empty;
        /// <summary>
        /// Field index 10, offset 39, one character wide.
        /// </summary>
        public string HazMatYN
        {
            get
            {
                return _hazMatYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._hazMatYN = value.Substring(0, 1);
                    return;
                }
                this._hazMatYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _hazMatSpillYN = string.Empty;
        /// <summary>
        /// Field index 11, offset 40, one character wide.
        /// </summary>
        public string HazMatSpillYN
        {
            get
            {
                return _hazMatSpillYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._hazMatSpillYN = value.Substring(0, 1);
                    return;
                }
                this._hazMatSpillYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _hazMat1Digit = string.Empty;
        /// <summary>
        /// Field index 12, offset 41, one character wide.
        /// </summary>
        public string HazMat1Digit
        {
            get
            {
                return _hazMat1Digit;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._hazMat1Digit = value.Substring(0, 1);
                    return;
                }
                this._hazMat1Digit = GetAutoTrimmedField(value, 1);
            }
        }

        private string _hazMatPlacard = string.Empty;
        /// <summary>
        /// Field index 13, offset 42, 5 characters wide. Example: "ABCDEFG" is stored as "ABCDE".
        /// </summary>
        public string HazMatPlacard
        {
            get
            {
                return _hazMatPlacard;
            }
            set
            { 
                if (value.Length > 5)
                {
                    this._hazMatPlacard = value.Substring(0, 5);
                    return;
                }
                this._hazMatPlacard = GetAutoTrimmedField(value, 5);
            }
        }

        private string _carrierNumType = string.Empty;
        /// <summary>
        /// Field index 14, offset 47, one character wide.
        /// </summary>
        public string CarrierNumType
        {
            get
            {
                return _carrierNumType;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._carrierNumType = value.Substring(0, 1);
                    return;
                }
                this._carrierNumType = GetAutoTrimmedField(value, 1);
            }
        }

        private string _carrierNumOther = string.Empty;
        /// <summary>
        /// Field index 15, offset 48, 6 characters wide.
        /// </summary>
        public string CarrierNumOther
        {
            get
            {
                return _carrierNumOther;
            }
            set
            { 
                if (value.Length > 6)
                {
                    this._carrierNumOther = value.Substring(0, 6);
                    return;
                }
                this._carrierNumOther = GetAutoTrimmedField(value, 6);
            }
        }

        private string _vehicleWeight = string.Empty;
        /// <summary>
        /// Field index 16, offset 54, one character wide.
        /// </summary>
        public string VehicleWeight
        {
            get
            {
                return _vehicleWeight;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._vehicleWeight = value.Substring(0, 1);
                    return;
                }
                this._vehicleWeight = GetAutoTrimmedField(value, 1);
            }
        }

        private string _carrierName = string.Empty;
        /// <summary>
        /// Field index 17, offset 55, 25 characters wide. It ends at offset 79, just before index
        /// 18 at 80.
        /// </summary>
        public string CarrierName
        {
            get
            {
                return _carrierName;
            }
            set
            { 
                if (value.Length > 25)
                {
                    this._carrierName = value.Substring(0, 25);
                    return;
                }
                this._carrierName = GetAutoTrimmedField(value, 25);
            }
        }

        private string _oversizePermit = string.Empty;
        /// <summary>
        /// Field index 18, offset 80, 2 characters wide. It begins the run of two-character fields
        /// that continues through index 35.
        /// </summary>
        public string OversizePermit
        {
            get
            {
                return _oversizePermit;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._oversizePermit = value.Substring(0, 2);
                    return;
                }
                this._oversizePermit = GetAutoTrimmedField(value, 2);
            }
        }

        private string _vehicleType = string.Empty;
        /// <summary>
        /// Field index 19, offset 82, 2 characters wide.
        /// </summary>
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
                    this._vehicleType = value.Substring(0, 2);
                    return;
                }
                this._vehicleType = GetAutoTrimmedField(value, 2);
            }
        }

        private string _vehicleUse = string.Empty;
        /// <summary>
        /// Field index 20, offset 84, 2 characters wide.
        /// </summary>
        public string VehicleUse
        {
            get
            {
                return _vehicleUse;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._vehicleUse = value.Substring(0, 2);
                    return;
                }
                this._vehicleUse = GetAutoTrimmedField(value, 2);
            }
        }

        private string _vehicleSpecial = string.Empty;
        /// <summary>
        /// Field index 21, offset 86, 2 characters wide.
        /// </summary>
        public string VehicleSpecial
        {
            get
            {
                return _vehicleSpecial;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._vehicleSpecial = value.Substring(0, 2);
                    return;
                }
                this._vehicleSpecial = GetAutoTrimmedField(value, 2);
            }
        }

        private string _vehicleCargoType = string.Empty;
        /// <summary>
        /// Field index 22, offset 88, 2 characters wide.
        /// </summary>
        public string VehicleCargoType
        {
            get
            {
                return _vehicleCargoType;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._vehicleCargoType = value.Substring(0, 2);
                    return;
                }
                this._vehicleCargoType = GetAutoTrimmedField(value, 2);
            }
        }

        private string _travelDirection = string.Empty;
        /// <summary>
        /// Field index 23, offset 90, 2 characters wide.
        /// </summary>
        public string TravelDirection
        {
            get
            {
                return _travelDirection;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._travelDirection = value.Substring(0, 2);
                    return;
                }
                this._travelDirection = GetAutoTrimmedField(value, 2);
            }
        }

        private string _contributingFactor1 = string.Empty;
        /// <summary>
        /// Field index 24, offset 92, 2 characters wide.
        /// </summary>
        public string ContributingFactor1
        {
            get
            {
                return _contributingFactor1;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._contributingFactor1 = value.Substring(0, 2);
                    return;
                }
                this._contributingFactor1 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _contributingFactor2 = string.Empty;
        /// <summary>
        /// Field index 25, offset 94, 2 characters wide.
        /// </summary>
        public string ContributingFactor2
        {
            get
            {
                return _contributingFactor2;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._contributingFactor2 = value.Substring(0, 2);
                    return;
                }
                this._contributingFactor2 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _physicalStatus = string.Empty;
        /// <summary>
        /// Field index 26, offset 96, 2 characters wide. PhysicalStatus2 at index 53 is a separate
        /// field with its own storage.
        /// </summary>
        public string PhysicalStatus
        {
            get
            {
                return _physicalStatus;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._physicalStatus = value.Substring(0, 2);
                    return;
                }
                this._physicalStatus = GetAutoTrimmedField(value, 2);
            }
        }

        private string _cellPhoneUsage = string.Empty;
        /// <summary>
        /// Field index 27, offset 98, 2 characters wide.
        /// </summary>
        public string CellPhoneUsage
        {
            get
            {
                return _cellPhoneUsage;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._cellPhoneUsage = value.Substring(0, 2);
                    return;
                }
                this._cellPhoneUsage = GetAutoTrimmedField(value, 2);
            }
        }

        private string _preCrashAction = string.Empty;
        /// <summary>
        /// Field index 28, offset 100, 2 characters wide.
        /// </summary>
        public string PreCrashAction
        {
            get
            {
                return _preCrashAction;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._preCrashAction = value.Substring(0, 2);
                    return;
                }
                this._preCrashAction = GetAutoTrimmedField(value, 2);
            }
        }

        private string _trafficControls = string.Empty;
        /// <summary>
        /// Field index 29, offset 102, 2 characters wide.
        /// </summary>
        public string TrafficControls
        {
            get
            {
                return _trafficControls;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._trafficControls = value.Substring(0, 2);
                    return;
                }
                this._trafficControls = GetAutoTrimmedField(value, 2);
            }
        }

        private string _event1 = string.Empty;
        /// <summary>
        /// Field index 30, offset 104, 2 characters wide. It is the first of four consecutive
        /// two-character fields, Event1 to Event4.
        /// </summary>
        public string Event1
        {
            get
            {
                return _event1;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._event1 = value.Substring(0, 2);
                    return;
                }
                this._event1 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _event2 = string.Empty;
        /// <summary>
        /// Field index 31, offset 106, 2 characters wide.
        /// </summary>
        public string Event2
        {
            get
            {
                return _event2;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._event2 = value.Substring(0, 2);
                    return;
                }
                this._event2 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _event3 = string.Empty;
        /// <summary>
        /// Field index 32, offset 108, 2 characters wide.
        /// </summary>
        public string Event3
        {
            get
            {
                return _event3;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._event3 = value.Substring(0, 2);
                    return;
                }
                this._event3 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _event4 = string.Empty;
        /// <summary>
        /// Field index 33, offset 110, 2 characters wide.
        /// </summary>
        public string Event4
        {
            get
            {
                return _event4;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._event4 = value.Substring(0, 2);
                    return;
                }
                this._event4 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _initialImpact = string.Empty;
        /// <summary>
        /// Field index 34, offset 112, 2 characters wide.
        /// </summary>
        public string InitialImpact
        {
            get
            {
                return _initialImpact;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._initialImpact = value.Substring(0, 2);
                    return;
                }
                this._initialImpact = GetAutoTrimmedField(value, 2);
            }
        }

        private string _primaryDamage = string.Empty;
        /// <summary>
        /// Field index 35, offset 114, 2 characters wide. It is the last of the two-character run
        /// that started at offset 80.
        /// </summary>
        public string PrimaryDamage
        {
            get
            {
                return _primaryDamage;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._primaryDamage = value.Substring(0, 2);
                    return;
                }
                this._primaryDamage = GetAutoTrimmedField(value, 2);
            }
        }

        private string _createdDate = string.Empty;
        /// <summary>
        /// Field index 36, offset 116, 8 characters wide. The value is kept as text, and the setter
        /// does no date validation.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            { 
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                    return;
                }
                this._createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;
        /// <summary>
        /// Field index 37, offset 124, 4 characters wide.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            { 
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                    return;
                }
                this._createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdID = string.Empty;
        /// <summary>
        /// Field index 38, offset 128, 7 characters wide.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            { 
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                    return;
                }
                this._createdID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field index 39, offset 135, 8 characters wide. The value is kept as text, with no
        /// validation.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            { 
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                    return;
                }
                this._modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field index 40, offset 143, 4 characters wide.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            { 
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                    return;
                }
                this._modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field index 41, offset 147, 7 characters wide. It ends at offset 153.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            { 
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                    return;
                }
                this._modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _hazMatOnBoardYN = string.Empty;
        /// <summary>
        /// Field index 42, offset 154, one character wide.
        /// </summary>
        public string HazMatOnBoardYN
        {
            get
            {
                return _hazMatOnBoardYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._hazMatOnBoardYN = value.Substring(0, 1);
                    return;
                }
                this._hazMatOnBoardYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _hazMatClass = string.Empty;
        /// <summary>
        /// Field index 43, offset 155, 2 characters wide.
        /// </summary>
        public string HazMatClass
        {
            get
            {
                return _hazMatClass;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._hazMatClass = value.Substring(0, 2);
                    return;
                }
                this._hazMatClass = GetAutoTrimmedField(value, 2);
            }
        }

        private string _uSDOTFlagYN = string.Empty;
        /// <summary>
        /// Field index 44, offset 157, one character wide.
        /// </summary>
        public string USDOTFlagYN
        {
            get
            {
                return _uSDOTFlagYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._uSDOTFlagYN = value.Substring(0, 1);
                    return;
                }
                this._uSDOTFlagYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _uSDOT = string.Empty;
        /// <summary>
        /// Field index 45, offset 158, 10 characters wide. Example: an 11-character value loses its
        /// last character.
        /// </summary>
        public string USDOT
        {
            get
            {
                return _uSDOT;
            }
            set
            { 
                if (value.Length > 10)
                {
                    this._uSDOT = value.Substring(0, 10);
                    return;
                }
                this._uSDOT = GetAutoTrimmedField(value, 10);
            }
        }

        private string _mCMXFlagYN = string.Empty;
        /// <summary>
        /// Field index 46, offset 168, one character wide.
        /// </summary>
        public string MCMXFlagYN
        {
            get
            {
                return _mCMXFlagYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._mCMXFlagYN = value.Substring(0, 1);
                    return;
                }
                this._mCMXFlagYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _mCMX = string.Empty;
        /// <summary>
        /// Field index 47, offset 169, 10 characters wide.
        /// </summary>
        public string MCMX
        {
            get
            {
                return _mCMX;
            }
            set
            { 
                if (value.Length > 10)
                {
                    this._mCMX = value.Substring(0, 10);
                    return;
                }
                this._mCMX = GetAutoTrimmedField(value, 10);
            }
        }

        private string _carrierNoneYN = string.Empty;
        /// <summary>
        /// Field index 48, offset 179, one character wide.
        /// </summary>
        public string CarrierNoneYN
        {
            get
            {
                return _carrierNoneYN;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._carrierNoneYN = value.Substring(0, 1);
                    return;
                }
                this._carrierNoneYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _carrierAddress = string.Empty;
        /// <summary>
        /// Field index 49, offset 180, 35 characters wide. It is the widest field in the record.
        /// </summary>
        public string CarrierAddress
        {
            get
            {
                return _carrierAddress;
            }
            set
            { 
                if (value.Length > 35)
                {
                    this._carrierAddress = value.Substring(0, 35);
                    return;
                }
                this._carrierAddress = GetAutoTrimmedField(value, 35);
            }
        }

        private string _carrierCity = string.Empty;
        /// <summary>
        /// Field index 50, offset 215, 25 characters wide.
        /// </summary>
        public string CarrierCity
        {
            get
            {
                return _carrierCity;
            }
            set
            { 
                if (value.Length > 25)
                {
                    this._carrierCity = value.Substring(0, 25);
                    return;
                }
                this._carrierCity = GetAutoTrimmedField(value, 25);
            }
        }

        private string _carrierState = string.Empty;
        /// <summary>
        /// Field index 51, offset 240, 2 characters wide.
        /// </summary>
        public string CarrierState
        {
            get
            {
                return _carrierState;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._carrierState = value.Substring(0, 2);
                    return;
                }
                this._carrierState = GetAutoTrimmedField(value, 2);
            }
        }

        private string _carrierZip = string.Empty;
        /// <summary>
        /// Field index 52, offset 242, 5 characters wide. A longer value keeps only its first five
        /// characters.
        /// </summary>
        public string CarrierZip
        {
            get
            {
                return _carrierZip;
            }
            set
            { 
                if (value.Length > 5)
                {
                    this._carrierZip = value.Substring(0, 5);
                    return;
                }
                this._carrierZip = GetAutoTrimmedField(value, 5);
            }
        }

        private string _physicalStatus2 = string.Empty;
        /// <summary>
        /// Field index 53, offset 247, 2 characters wide.
        /// </summary>
        public string PhysicalStatus2
        {
            get
            {
                return _physicalStatus2;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._physicalStatus2 = value.Substring(0, 2);
                    return;
                }
                this._physicalStatus2 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _mostHarmfulEvent = string.Empty;
        /// <summary>
        /// Field index 54, offset 249, 2 characters wide.
        /// </summary>
        public string MostHarmfulEvent
        {
            get
            {
                return _mostHarmfulEvent;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._mostHarmfulEvent = value.Substring(0, 2);
                    return;
                }
                this._mostHarmfulEvent = GetAutoTrimmedField(value, 2);
            }
        }

        private string _extentOfDamage = string.Empty;
        /// <summary>
        /// Field index 55, offset 251, 2 characters wide.
        /// </summary>
        public string ExtentOfDamage
        {
            get
            {
                return _extentOfDamage;
            }
            set
            { 
                if (value.Length > 2)
                {
                    this._extentOfDamage = value.Substring(0, 2);
                    return;
                }
                this._extentOfDamage = GetAutoTrimmedField(value, 2);
            }
        }

        private string _filler = string.Empty;
        /// <summary>
        /// Field index 56, offset 253, one character wide. It is the last field, and it ends the
        /// 254-character record.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            { 
                if (value.Length > 1)
                {
                    this._filler = value.Substring(0, 1);
                    return;
                }
                this._filler = GetAutoTrimmedField(value, 1);
            }
        }

		#endregion

		#region Interface Methods

        /// <summary>
        /// Maps an index to the matching property name. The tRecBuffer loops call it for every
        /// index to choose between fixed-width and variable-length handling. Any index outside 0 to
        /// 56 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "UnitNum";
                case 2:
                    return "UnitType";
                case 3:
                    return "RegExpiration";
                case 4:
                    return "RemovalType";
                case 5:
                    return "RemovalAuthority";
                case 6:
                    return "RemovalReason";
                case 7:
                    return "AlcDrugGiven";
                case 8:
                    return "AlcDrugType";
                case 9:
                    return "AlcDrugResult";
                case 10:
                    return "HazMatYN";
                case 11:
                    return "HazMatSpillYN";
                case 12:
                    return "HazMat1Digit";
                case 13:
                    return "HazMatPlacard";
                case 14:
                    return "CarrierNumType";
                case 15:
                    return "CarrierNumOther";
                case 16:
                    return "VehicleWeight";
                case 17:
                    return "CarrierName";
                case 18:
                    return "OversizePermit";
                case 19:
                    return "VehicleType";
                case 20:
                    return "VehicleUse";
                case 21:
                    return "VehicleSpecial";
                case 22:
                    return "VehicleCargoType";
                case 23:
                    return "TravelDirection";
                case 24:
                    return "ContributingFactor1";
                case 25:
                    return "ContributingFactor2";
                case 26:
                    return "PhysicalStatus";
                case 27:
                    return "CellPhoneUsage";
                case 28:
                    return "PreCrashAction";
                case 29:
                    return "TrafficControls";
                case 30:
                    return "Event1";
                case 31:
                    return "Event2";
                case 32:
                    return "Event3";
                case 33:
                    return "Event4";
                case 34:
                    return "InitialImpact";
                case 35:
                    return "PrimaryDamage";
                case 36:
                    return "CreatedDate";
                case 37:
                    return "CreatedTime";
                case 38:
                    return "CreatedID";
                case 39:
                    return "ModifiedDate";
                case 40:
                    return "ModifiedTime";
                case 41:
                    return "ModifiedID";
                case 42:
                    return "HazMatOnBoardYN";
                case 43:
                    return "HazMatClass";
                case 44:
                    return "USDOTFlagYN";
                case 45:
                    return "USDOT";
                case 46:
                    return "MCMXFlagYN";
                case 47:
                    return "MCMX";
                case 48:
                    return "CarrierNoneYN";
                case 49:
                    return "CarrierAddress";
                case 50:
                    return "CarrierCity";
                case 51:
                    return "CarrierState";
                case 52:
                    return "CarrierZip";
                case 53:
                    return "PhysicalStatus2";
                case 54:
                    return "MostHarmfulEvent";
                case 55:
                    return "ExtentOfDamage";
                case 56:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The match is exact and case-sensitive, so "accidentnum" is not
        /// found. Unknown names return -1, and so does null, because a string switch with no null
        /// case falls to default.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "UnitNum":
                    return 1;
                case "UnitType":
                    return 2;
                case "RegExpiration":
                    return 3;
                case "RemovalType":
                    return 4;
                case "RemovalAuthority":
                    return 5;
                case "RemovalReason":
                    return 6;
                case "AlcDrugGiven":
                    return 7;
                case "AlcDrugType":
                    return 8;
                case "AlcDrugResult":
                    return 9;
                case "HazMatYN":
                    return 10;
                case "HazMatSpillYN":
                    return 11;
                case "HazMat1Digit":
                    return 12;
                case "HazMatPlacard":
                    return 13;
                case "CarrierNumType":
                    return 14;
                case "CarrierNumOther":
                    return 15;
                case "VehicleWeight":
                    return 16;
                case "CarrierName":
                    return 17;
                case "OversizePermit":
                    return 18;
                case "VehicleType":
                    return 19;
                case "VehicleUse":
                    return 20;
                case "VehicleSpecial":
                    return 21;
                case "VehicleCargoType":
                    return 22;
                case "TravelDirection":
                    return 23;
                case "ContributingFactor1":
                    return 24;
                case "ContributingFactor2":
                    return 25;
                case "PhysicalStatus":
                    return 26;
                case "CellPhoneUsage":
                    return 27;
                case "PreCrashAction":
                    return 28;
                case "TrafficControls":
                    return 29;
                case "Event1":
                    return 30;
                case "Event2":
                    return 31;
                case "Event3":
                    return 32;
                case "Event4":
                    return 33;
                case "InitialImpact":
                    return 34;
                case "PrimaryDamage":
                    return 35;
                case "CreatedDate":
                    return 36;
                case "CreatedTime":
                    return 37;
                case "CreatedID":
                    return 38;
                case "ModifiedDate":
                    return 39;
                case "ModifiedTime":
                    return 40;
                case "ModifiedID":
                    return 41;
                case "HazMatOnBoardYN":
                    return 42;
                case "HazMatClass":
                    return 43;
                case "USDOTFlagYN":
                    return 44;
                case "USDOT":
                    return 45;
                case "MCMXFlagYN":
                    return 46;
                case "MCMX":
                    return 47;
                case "CarrierNoneYN":
                    return 48;
                case "CarrierAddress":
                    return 49;
                case "CarrierCity":
                    return 50;
                case "CarrierState":
                    return 51;
                case "CarrierZip":
                    return 52;
                case "PhysicalStatus2":
                    return 53;
                case "MostHarmfulEvent":
                    return 54;
                case "ExtentOfDamage":
                    return 55;
                case "Filler":
                    return 56;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, where each start equals the previous start plus the
        /// previous width. Example: CarrierName starts at 55, is 25 wide, and OversizePermit starts
        /// at 80. An unknown index returns 0, the same as AccidentNum. tRecBuffer does not call
        /// this method; it derives positions from the widths in index order.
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
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 33;
                case 6:
                    return 34;
                case 7:
                    return 35;
                case 8:
                    return 36;
                case 9:
                    return 37;
                case 10:
                    return 39;
                case 11:
                    return 40;
                case 12:
                    return 41;
                case 13:
                    return 42;
                case 14:
                    return 47;
                case 15:
                    return 48;
                case 16:
                    return 54;
                case 17:
                    return 55;
                case 18:
                    return 80;
                case 19:
                    return 82;
                case 20:
                    return 84;
                case 21:
                    return 86;
                case 22:
                    return 88;
                case 23:
                    return 90;
                case 24:
                    return 92;
                case 25:
                    return 94;
                case 26:
                    return 96;
                case 27:
                    return 98;
                case 28:
                    return 100;
                case 29:
                    return 102;
                case 30:
                    return 104;
                case 31:
                    return 106;
                case 32:
                    return 108;
                case 33:
                    return 110;
                case 34:
                    return 112;
                case 35:
                    return 114;
                case 36:
                    return 116;
                case 37:
                    return 124;
                case 38:
                    return 128;
                case 39:
                    return 135;
                case 40:
                    return 143;
                case 41:
                    return 147;
                case 42:
                    return 154;
                case 43:
                    return 155;
                case 44:
                    return 157;
                case 45:
                    return 158;
                case 46:
                    return 168;
                case 47:
                    return 169;
                case 48:
                    return 179;
                case 49:
                    return 180;
                case 50:
                    return 215;
                case 51:
                    return 240;
                case 52:
                    return 242;
                case 53:
                    return 247;
                case 54:
                    return 249;
                case 55:
                    return 251;
                case 56:
                    return 253;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. The tRecBuffer getter pads to it and the setter slices by it, and
        /// each value must match the cut width in the corresponding property setter. An unknown
        /// index returns 0, which makes padding a no-op and sends GetField to the read-to-end
        /// branch.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 8;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 2;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 5;
                case 14:
                    return 1;
                case 15:
                    return 6;
                case 16:
                    return 1;
                case 17:
                    return 25;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 2;
                case 21:
                    return 2;
                case 22:
                    return 2;
                case 23:
                    return 2;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 2;
                case 27:
                    return 2;
                case 28:
                    return 2;
                case 29:
                    return 2;
                case 30:
                    return 2;
                case 31:
                    return 2;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 2;
                case 35:
                    return 2;
                case 36:
                    return 8;
                case 37:
                    return 4;
                case 38:
                    return 7;
                case 39:
                    return 8;
                case 40:
                    return 4;
                case 41:
                    return 7;
                case 42:
                    return 1;
                case 43:
                    return 2;
                case 44:
                    return 1;
                case 45:
                    return 10;
                case 46:
                    return 1;
                case 47:
                    return 10;
                case 48:
                    return 1;
                case 49:
                    return 35;
                case 50:
                    return 25;
                case 51:
                    return 2;
                case 52:
                    return 5;
                case 53:
                    return 2;
                case 54:
                    return 2;
                case 55:
                    return 2;
                case 56:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the public getters, so it returns whatever form the setter stored: trimmed
        /// or padded. Unknown indices return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AccidentNum;
                case 1:
                    return UnitNum;
                case 2:
                    return UnitType;
                case 3:
                    return RegExpiration;
                case 4:
                    return RemovalType;
                case 5:
                    return RemovalAuthority;
                case 6:
                    return RemovalReason;
                case 7:
                    return AlcDrugGiven;
                case 8:
                    return AlcDrugType;
                case 9:
                    return AlcDrugResult;
                case 10:
                    return HazMatYN;
                case 11:
                    return HazMatSpillYN;
                case 12:
                    return HazMat1Digit;
                case 13:
                    return HazMatPlacard;
                case 14:
                    return CarrierNumType;
                case 15:
                    return CarrierNumOther;
                case 16:
                    return VehicleWeight;
                case 17:
                    return CarrierName;
                case 18:
                    return OversizePermit;
                case 19:
                    return VehicleType;
                case 20:
                    return VehicleUse;
                case 21:
                    return VehicleSpecial;
                case 22:
                    return VehicleCargoType;
                case 23:
                    return TravelDirection;
                case 24:
                    return ContributingFactor1;
                case 25:
                    return ContributingFactor2;
                case 26:
                    return PhysicalStatus;
                case 27:
                    return CellPhoneUsage;
                case 28:
                    return PreCrashAction;
                case 29:
                    return TrafficControls;
                case 30:
                    return Event1;
                case 31:
                    return Event2;
                case 32:
                    return Event3;
                case 33:
                    return Event4;
                case 34:
                    return InitialImpact;
                case 35:
                    return PrimaryDamage;
                case 36:
                    return CreatedDate;
                case 37:
                    return CreatedTime;
                case 38:
                    return CreatedID;
                case 39:
                    return ModifiedDate;
                case 40:
                    return ModifiedTime;
                case 41:
                    return ModifiedID;
                case 42:
                    return HazMatOnBoardYN;
                case 43:
                    return HazMatClass;
                case 44:
                    return USDOTFlagYN;
                case 45:
                    return USDOT;
                case 46:
                    return MCMXFlagYN;
                case 47:
                    return MCMX;
                case 48:
                    return CarrierNoneYN;
                case 49:
                    return CarrierAddress;
                case 50:
                    return CarrierCity;
                case 51:
                    return CarrierState;
                case 52:
                    return CarrierZip;
                case 53:
                    return PhysicalStatus2;
                case 54:
                    return MostHarmfulEvent;
                case 55:
                    return ExtentOfDamage;
                case 56:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the public setters, so the width cut and trim-or-pad rules apply exactly
        /// as they would for a direct assignment. Unknown indices are silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    UnitNum = fieldValue;
                    break;
                case 2:
                    UnitType = fieldValue;
                    break;
                case 3:
                    RegExpiration = fieldValue;
                    break;
                case 4:
                    RemovalType = fieldValue;
                    break;
                case 5:
                    RemovalAuthority = fieldValue;
                    break;
                case 6:
                    RemovalReason = fieldValue;
                    break;
                case 7:
                    AlcDrugGiven = fieldValue;
                    break;
                case 8:
                    AlcDrugType = fieldValue;
                    break;
                case 9:
                    AlcDrugResult = fieldValue;
                    break;
                case 10:
                    HazMatYN = fieldValue;
                    break;
                case 11:
                    HazMatSpillYN = fieldValue;
                    break;
                case 12:
                    HazMat1Digit = fieldValue;
                    break;
                case 13:
                    HazMatPlacard = fieldValue;
                    break;
                case 14:
                    CarrierNumType = fieldValue;
                    break;
                case 15:
                    CarrierNumOther = fieldValue;
                    break;
                case 16:
                    VehicleWeight = fieldValue;
                    break;
                case 17:
                    CarrierName = fieldValue;
                    break;
                case 18:
                    OversizePermit = fieldValue;
                    break;
                case 19:
                    VehicleType = fieldValue;
                    break;
                case 20:
                    VehicleUse = fieldValue;
                    break;
                case 21:
                    VehicleSpecial = fieldValue;
                    break;
                case 22:
                    VehicleCargoType = fieldValue;
                    break;
                case 23:
                    TravelDirection = fieldValue;
                    break;
                case 24:
                    ContributingFactor1 = fieldValue;
                    break;
                case 25:
                    ContributingFactor2 = fieldValue;
                    break;
                case 26:
                    PhysicalStatus = fieldValue;
                    break;
                case 27:
                    CellPhoneUsage = fieldValue;
                    break;
                case 28:
                    PreCrashAction = fieldValue;
                    break;
                case 29:
                    TrafficControls = fieldValue;
                    break;
                case 30:
                    Event1 = fieldValue;
                    break;
                case 31:
                    Event2 = fieldValue;
                    break;
                case 32:
                    Event3 = fieldValue;
                    break;
                case 33:
                    Event4 = fieldValue;
                    break;
                case 34:
                    InitialImpact = fieldValue;
                    break;
                case 35:
                    PrimaryDamage = fieldValue;
                    break;
                case 36:
                    CreatedDate = fieldValue;
                    break;
                case 37:
                    CreatedTime = fieldValue;
                    break;
                case 38:
                    CreatedID = fieldValue;
                    break;
                case 39:
                    ModifiedDate = fieldValue;
                    break;
                case 40:
                    ModifiedTime = fieldValue;
                    break;
                case 41:
                    ModifiedID = fieldValue;
                    break;
                case 42:
                    HazMatOnBoardYN = fieldValue;
                    break;
                case 43:
                    HazMatClass = fieldValue;
                    break;
                case 44:
                    USDOTFlagYN = fieldValue;
                    break;
                case 45:
                    USDOT = fieldValue;
                    break;
                case 46:
                    MCMXFlagYN = fieldValue;
                    break;
                case 47:
                    MCMX = fieldValue;
                    break;
                case 48:
                    CarrierNoneYN = fieldValue;
                    break;
                case 49:
                    CarrierAddress = fieldValue;
                    break;
                case 50:
                    CarrierCity = fieldValue;
                    break;
                case 51:
                    CarrierState = fieldValue;
                    break;
                case 52:
                    CarrierZip = fieldValue;
                    break;
                case 53:
                    PhysicalStatus2 = fieldValue;
                    break;
                case 54:
                    MostHarmfulEvent = fieldValue;
                    break;
                case 55:
                    ExtentOfDamage = fieldValue;
                    break;
                case 56:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to all 57 fields through the setters. With trimming off, each
        /// field becomes spaces of its width; with it on, each becomes empty. Either way,
        /// tRecBuffer then reads as 254 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its serialized record and parsing it into this one.
        /// Values are therefore re-stored under this instance's AutoTrimFields, not the source's.
        /// Whenever no copy is made, the fields are cleared through an empty record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A same-named type from another
                    // namespace passes this check, but the reflective read below then throws, and
                    // the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this instance's type and is invoked on the
                        // source. The returned string goes through the tRecBuffer setter, so a
                        // source record shorter than 254 characters blanks the fields past its
                        // end.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty record sets every field to an empty string, which has
                        // the same result as tClearRec.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source also leaves this instance cleared rather than unchanged.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any exception from the type check, the reflection call or the parse ends with
                // the fields cleared.
                tRecBuffer = String.Empty;
            }
        }
		#endregion

		#region Private Methods

        /// <summary>
        /// Applies the storage rule for values no wider than their field. Trim removes whitespace
        /// at both ends. PadRight only lengthens, so it relies on callers having cut over-long
        /// values first. Example: "X" with width 3 is stored as "X  ".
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
        /// Record being parsed. PrepGetField sets it, and GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means the
        /// record is exhausted, and every later read returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Record being assembled. PrepAddToRecord resets it, AddToRecord appends to it, and
        /// GetRecord finishes it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Must run before the first AddToRecord call of a build, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length right-pads the piece to that length. Zero or a negative length appends
        /// the piece as it is, which is how the tRecBuffer getter adds text it has already padded.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Starts the cursor at 1 because GetField converts it to a zero-based index by subtracting
        /// 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and advances the cursor. It returns an empty string
        /// once the cursor is -1, and it turns any failed slice into an empty string that also ends
        /// the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string thisSubField = string.Empty;
            try
            {
                // Once the cursor is -1, nothing is read and the empty string set above is
                // returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, or when the record
                        // is null. The catch below handles both cases.
                        thisSubField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // The cursor moves past the end exactly when the last character has been
                        // consumed. Example: for a 254-character record, the cursor after Filler
                        // is 254 + 1 = 255, which is greater than 254, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end,
                        // then marks the record exhausted.
                        thisSubField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any partial slice is discarded. The current field and every later field become
                // empty strings, which the setters then trim or pad.
                _nextStartField = -1;
                return string.Empty;
            }
            return thisSubField;
        }

        /// <summary>
        /// Returns the built record, right-padded to smallestLength if it is shorter. A record of
        /// that length or longer is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _tFullString = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight brings the record to exactly smallestLength, so the Substring that
                    // follows keeps the whole padded string. Example: a 250-character build gains
                    // 4 spaces to reach 254.
                    _tFullString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _tFullString = _recordToBuild;
                }
            }
            else
            {
                // A record that is already long enough is returned as built, with no truncation to
                // smallestLength.
                _tFullString = _recordToBuild;
            }
            return _tFullString;
        }
		#endregion
    }

	#endregion

}
