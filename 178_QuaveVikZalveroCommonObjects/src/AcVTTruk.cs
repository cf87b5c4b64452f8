/*
 * Holds one record of 57 text fields and converts it to and from a single fixed-width string of
 * 491 characters. Each field has a property whose setter cuts a value to the field's width and
 * then either trims it or right-pads it, depending on AutoTrimFields. Reading tRecBuffer walks the
 * field indexes in order and concatenates the padded values through the build helpers. Assigning
 * tRecBuffer walks the same indexes, slices the string with GetField and stores each piece through
 * tSetFieldValue. Building and splitting keep their progress in instance fields, so overlapping
 * calls on one instance would interfere with each other.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so binary serialization includes every private field below, including
    /// the build and split progress fields.
    /// </summary>
    [Serializable]
    //Client
    public class AcVTTruk : IDisposable, IZalveroCommonObject
    {
        //Buffer defaults
        private short _fixedRecordLength = 491;
        /// <summary>
        /// Number of indexes, 0 through 56, that each switch below handles. The tRecBuffer and
        /// tClearRec loops run over exactly this many, so adding a field means raising this count
        /// and extending every switch and the setter caps together.
        /// </summary>
        private int _fieldCount = 57;

        //Automatic dispose boolean
        private bool _disposed;

        //Record fields
        private string _accidentNum = string.Empty;
        /// <summary>
        /// Like _accidentNum above, each backing field starts as an empty string. After a setter
        /// runs, it holds a value no longer than its width, either trimmed or padded to that width.
        /// </summary>
        private string _unitNum = string.Empty;
        private string _carrierUSDOT = string.Empty;
        private string _carrierICCMC = string.Empty;
        private string _interStateYN = string.Empty;
        private string _carrierState = string.Empty;
        private string _carrierStateNum = string.Empty;
        private string _carrierName = string.Empty;
        private string _carrierJur = string.Empty;
        private string _carrierStreetNum = string.Empty;
        private string _carrierStreetName = string.Empty;
        private string _carrierStreetSuf = string.Empty;
        private string _carrierStreetApt = string.Empty;
        private string _carrierCity = string.Empty;
        private string _carrierZip = string.Empty;
        private string _carrierAddrSource = string.Empty;
        private string _axleCount = string.Empty;
        private string _grossWeight = string.Empty;
        private string _grossWeightUnits = string.Empty;
        private string _vehLength = string.Empty;
        private string _vehLengthUnits = string.Empty;
        private string _trailerLength = string.Empty;
        private string _trailerLengthUnits = string.Empty;
        private string _trailerLicenseNum = string.Empty;
        private string _trailerLicenseState = string.Empty;
        private string _trailerIDNumber = string.Empty;
        private string _hazMatPlacardYN = string.Empty;
        private string _hazMatSpillYN = string.Empty;
        private string _hazMat4Digit = string.Empty;
        private string _hazMat1Digit = string.Empty;
        private string _vehConfig = string.Empty;
        private string _oVehConfig = string.Empty;
        private string _vehCargoBody = string.Empty;
        private string _oVehCargoBody = string.Empty;
        private string _event1 = string.Empty;
        private string _oEvent1 = string.Empty;
        private string _event2 = string.Empty;
        private string _oEvent2 = string.Empty;
        private string _event3 = string.Empty;
        private string _oEvent3 = string.Empty;
        private string _event4 = string.Empty;
        private string _oEvent4 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _carrierStreetPreDir = string.Empty;
        private string _carrierStreetPostDir = string.Empty;
        private string _intrastateCarrierYN = string.Empty;
        private string _governmentCarrierYN = string.Empty;
        private string _gVWRorGCWR = string.Empty;
        private string _trailerLicenseNum2 = string.Empty;
        private string _trailerLicenseState2 = string.Empty;
        private string _trailerIDNumber2 = string.Empty;
        private string _filler = string.Empty;

        //SplitMerge Fields
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField call starts reading.
        /// PrepGetField sets it to 1, and GetField sets it to -1 once the string is used up or a
        /// read fails.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the packed record while the tRecBuffer getter runs; PrepAddToRecord empties
        /// it before each build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// False by default, so setters right-pad values to their full width unless AutoTrimFields
        /// is switched on.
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
                // Packs the record and immediately unpacks it, so every stored field passes
                // through its setter again under the new setting. For example, turning trimming on
                // changes a stored "7  " to "7", and turning it off pads it back. The flag must be
                // assigned first, or the round trip would apply the old setting.
                tRecBuffer = tRecBuffer; //ensure all is trimmed or not
            }
        }

        /// <summary>
        /// Leaves every field at its initializer, which is an empty string rather than a padded
        /// one. The tRecBuffer getter still pads such fields, so an untouched object packs to 491
        /// spaces.
        /// </summary>
        public AcVTTruk()
        {
        }

        /// <summary>
        /// Follows the standard dispose pattern. The object holds only strings, and the private
        /// overload does nothing beyond setting a flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Standard dispose-pattern step that asks the garbage collector not to run a finalizer
            // for this instance.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless. The flag is only ever set, never
            // cleared.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        //====================================
        //Structures client interface
        //====================================
        //Generic
        public int tFieldCount
        {
            get
            {
                // Always 57; the getter and setter of tRecBuffer loop from 0 to this value minus
                // 1.
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                // Always 491; passed to GetRecord as the minimum width of the packed string.
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                string result = string.Empty;

                // Must run before the loop, because _recordToBuild keeps its content from any
                // earlier read. Without the reset, the new record would be appended to the
                // previous one.
                PrepAddToRecord();
                // Index order is record order, so field 0 lands at the start of the string and
                // Filler at the end.
                for (short I = 0; I <= (tFieldCount - 1); I++)
                {
                    if (tFieldName(I) != "VarPortion")
                    {
                        // Padding here covers fields that still hold their initial empty string or
                        // a trimmed value; for example, UnitNum "7" becomes "7" plus two spaces.
                        // PadRight never shortens a value, but the setters already cap each one at
                        // its width, so every piece is exactly tFieldLength wide. The -1 tells
                        // AddToRecord not to pad a second time.
                        AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
                    }
                    else if (tFieldName(I) == "VarPortion")
                    {
                        // A field named VarPortion would be appended without padding. This pairs
                        // with GetField(-1) in the setter, which takes the rest of the string.
                        AddToRecord(tGetFieldValue(I), -1);
                    }
                }
                
                // With 57 pieces of exact width, the built string is 491 characters long, so
                // GetRecord returns it unchanged. It only pads a shorter string up to 491.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the split cursor to the first character; without this, reading would
                // continue from wherever the previous parse stopped.
                PrepGetField(value);
                for (short I = 0; I <= (tFieldCount - 1); I++)
                {
                    if (tFieldName(I) != "VarPortion")
                    {
                        // GetField slices the next tFieldLength characters, and the property
                        // setter then trims or pads them. In a record shorter than 491, the first
                        // field that runs past the end and every field after it become empty. For
                        // example, a 100-character record fills fields 0 to 9, which end at offset
                        // 88, while CarrierStreetName (88 to 113) and all later fields come back
                        // empty. Characters beyond position 491 are ignored.
                        tSetFieldValue(I, GetField(tFieldLength(I)));
                    }
                    else if (tFieldName(I) == "VarPortion")
                    {
                        // Takes everything left in the string for a VarPortion field and marks the
                        // split as finished.
                        tSetFieldValue(I, GetField(-1));
                    }
                }
            }
        }

        //Properties
        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }
            set
            {
                // A value over 20 characters is cut to its first 20 and stored as is, without
                // trimming, even when AutoTrimFields is on. A shorter value goes through
                // GetAutoTrimmedField instead. A null value throws at this Length check, because
                // nothing tests for null first.
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    // With trimming off, "A1" is stored as "A1" plus 18 spaces. With it on,
                    // surrounding spaces are removed and nothing is added.
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, occupying 0-based positions 20 to 22. Input such as "1234" is cut to "123".
        /// </summary>
        public string UnitNum
        {
            get
            {
                return _unitNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    _unitNum = value.Substring(0, 3);
                }
                else
                {
                    _unitNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 2, positions 23 to 28, six wide. Its setter follows the same truncate-or-trim/pad
        /// rule as AccidentNum.
        /// </summary>
        public string CarrierUSDOT
        {
            get
            {
                return _carrierUSDOT;
            }
            set
            {
                if (value.Length > 6)
                {
                    _carrierUSDOT = value.Substring(0, 6);
                }
                else
                {
                    _carrierUSDOT = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 3, positions 29 to 36, eight wide. A nine-character value loses its last
        /// character.
        /// </summary>
        public string CarrierICCMC
        {
            get
            {
                return _carrierICCMC;
            }
            set
            {
                if (value.Length > 8)
                {
                    _carrierICCMC = value.Substring(0, 8);
                }
                else
                {
                    _carrierICCMC = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 4, the single character at position 37. An input like "YES" keeps only "Y".
        /// </summary>
        public string InterStateYN
        {
            get
            {
                return _interStateYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _interStateYN = value.Substring(0, 1);
                }
                else
                {
                    _interStateYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 5, positions 38 and 39. With trimming off, a one-character value gets one trailing
        /// space.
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
                    _carrierState = value.Substring(0, 2);
                }
                else
                {
                    _carrierState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 6, positions 40 to 49, ten wide.
        /// </summary>
        public string CarrierStateNum
        {
            get
            {
                return _carrierStateNum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _carrierStateNum = value.Substring(0, 10);
                }
                else
                {
                    _carrierStateNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 7, positions 50 to 74, 25 wide. A 30-character value keeps its first 25
        /// characters, spaces included.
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
                    _carrierName = value.Substring(0, 25);
                }
                else
                {
                    _carrierName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 8, positions 75 to 77, three wide.
        /// </summary>
        public string CarrierJur
        {
            get
            {
                return _carrierJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _carrierJur = value.Substring(0, 3);
                }
                else
                {
                    _carrierJur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 9, positions 78 to 87, ten wide. It is the last field filled when a 100-character
        /// record is unpacked.
        /// </summary>
        public string CarrierStreetNum
        {
            get
            {
                return _carrierStreetNum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _carrierStreetNum = value.Substring(0, 10);
                }
                else
                {
                    _carrierStreetNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 10, positions 88 to 112, 25 wide. It is the first field to come back empty from a
        /// 100-character record, because it would end past the string.
        /// </summary>
        public string CarrierStreetName
        {
            get
            {
                return _carrierStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _carrierStreetName = value.Substring(0, 25);
                }
                else
                {
                    _carrierStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 11, positions 113 to 116, four wide.
        /// </summary>
        public string CarrierStreetSuf
        {
            get
            {
                return _carrierStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _carrierStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _carrierStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 12, positions 117 to 121, five wide.
        /// </summary>
        public string CarrierStreetApt
        {
            get
            {
                return _carrierStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _carrierStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _carrierStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 13, positions 122 to 146, 25 wide.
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
                    _carrierCity = value.Substring(0, 25);
                }
                else
                {
                    _carrierCity = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 14, positions 147 to 156, ten wide.
        /// </summary>
        public string CarrierZip
        {
            get
            {
                return _carrierZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _carrierZip = value.Substring(0, 10);
                }
                else
                {
                    _carrierZip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 15, positions 157 and 158.
        /// </summary>
        public string CarrierAddrSource
        {
            get
            {
                return _carrierAddrSource;
            }
            set
            {
                if (value.Length > 2)
                {
                    _carrierAddrSource = value.Substring(0, 2);
                }
                else
                {
                    _carrierAddrSource = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 16, positions 159 and 160. The value is kept as text, so "3" is stored as "3 "
        /// with trimming off; nothing here parses it as a number.
        /// </summary>
        public string AxleCount
        {
            get
            {
                return _axleCount;
            }
            set
            {
                if (value.Length > 2)
                {
                    _axleCount = value.Substring(0, 2);
                }
                else
                {
                    _axleCount = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17, positions 161 to 170, ten wide. It is stored as text with no numeric check.
        /// </summary>
        public string GrossWeight
        {
            get
            {
                return _grossWeight;
            }
            set
            {
                if (value.Length > 10)
                {
                    _grossWeight = value.Substring(0, 10);
                }
                else
                {
                    _grossWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 18, the single character at position 171.
        /// </summary>
        public string GrossWeightUnits
        {
            get
            {
                return _grossWeightUnits;
            }
            set
            {
                if (value.Length > 1)
                {
                    _grossWeightUnits = value.Substring(0, 1);
                }
                else
                {
                    _grossWeightUnits = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 19, positions 172 to 174, three wide.
        /// </summary>
        public string VehLength
        {
            get
            {
                return _vehLength;
            }
            set
            {
                if (value.Length > 3)
                {
                    _vehLength = value.Substring(0, 3);
                }
                else
                {
                    _vehLength = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 20, the single character at position 175.
        /// </summary>
        public string VehLengthUnits
        {
            get
            {
                return _vehLengthUnits;
            }
            set
            {
                if (value.Length > 1)
                {
                    _vehLengthUnits = value.Substring(0, 1);
                }
                else
                {
                    _vehLengthUnits = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 21, positions 176 to 178, three wide.
        /// </summary>
        public string TrailerLength
        {
            get
            {
                return _trailerLength;
            }
            set
            {
                if (value.Length > 3)
                {
                    _trailerLength = value.Substring(0, 3);
                }
                else
                {
                    _trailerLength = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 22, the single character at position 179.
        /// </summary>
        public string TrailerLengthUnits
        {
            get
            {
                return _trailerLengthUnits;
            }
            set
            {
                if (value.Length > 1)
                {
                    _trailerLengthUnits = value.Substring(0, 1);
                }
                else
                {
                    _trailerLengthUnits = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 23, positions 180 to 194, 15 wide. Its twin, TrailerLicenseNum2, has the same
        /// width.
        /// </summary>
        public string TrailerLicenseNum
        {
            get
            {
                return _trailerLicenseNum;
            }
            set
            {
                if (value.Length > 15)
                {
                    _trailerLicenseNum = value.Substring(0, 15);
                }
                else
                {
                    _trailerLicenseNum = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Field 24, positions 195 and 196.
        /// </summary>
        public string TrailerLicenseState
        {
            get
            {
                return _trailerLicenseState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _trailerLicenseState = value.Substring(0, 2);
                }
                else
                {
                    _trailerLicenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 25, positions 197 to 221, 25 wide.
        /// </summary>
        public string TrailerIDNumber
        {
            get
            {
                return _trailerIDNumber;
            }
            set
            {
                if (value.Length > 25)
                {
                    _trailerIDNumber = value.Substring(0, 25);
                }
                else
                {
                    _trailerIDNumber = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 26, the single character at position 222.
        /// </summary>
        public string HazMatPlacardYN
        {
            get
            {
                return _hazMatPlacardYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _hazMatPlacardYN = value.Substring(0, 1);
                }
                else
                {
                    _hazMatPlacardYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 27, the single character at position 223.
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
                    _hazMatSpillYN = value.Substring(0, 1);
                }
                else
                {
                    _hazMatSpillYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 28, positions 224 to 227. A five-character input keeps its first four characters.
        /// </summary>
        public string HazMat4Digit
        {
            get
            {
                return _hazMat4Digit;
            }
            set
            {
                if (value.Length > 4)
                {
                    _hazMat4Digit = value.Substring(0, 4);
                }
                else
                {
                    _hazMat4Digit = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 29, the single character at position 228.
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
                    _hazMat1Digit = value.Substring(0, 1);
                }
                else
                {
                    _hazMat1Digit = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 30, positions 229 and 230.
        /// </summary>
        public string VehConfig
        {
            get
            {
                return _vehConfig;
            }
            set
            {
                if (value.Length > 2)
                {
                    _vehConfig = value.Substring(0, 2);
                }
                else
                {
                    _vehConfig = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 31, positions 231 to 255, 25 wide. Each two-wide field from VehConfig through
        /// Event4 is followed by a 25-wide field like this one.
        /// </summary>
        public string OVehConfig
        {
            get
            {
                return _oVehConfig;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oVehConfig = value.Substring(0, 25);
                }
                else
                {
                    _oVehConfig = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 32, positions 256 and 257.
        /// </summary>
        public string VehCargoBody
        {
            get
            {
                return _vehCargoBody;
            }
            set
            {
                if (value.Length > 2)
                {
                    _vehCargoBody = value.Substring(0, 2);
                }
                else
                {
                    _vehCargoBody = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 33, positions 258 to 282, 25 wide.
        /// </summary>
        public string OVehCargoBody
        {
            get
            {
                return _oVehCargoBody;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oVehCargoBody = value.Substring(0, 25);
                }
                else
                {
                    _oVehCargoBody = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 34, positions 283 and 284.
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
                    _event1 = value.Substring(0, 2);
                }
                else
                {
                    _event1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 35, positions 285 to 309, 25 wide.
        /// </summary>
        public string OEvent1
        {
            get
            {
                return _oEvent1;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oEvent1 = value.Substring(0, 25);
                }
                else
                {
                    _oEvent1 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 36, positions 310 and 311.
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
                    _event2 = value.Substring(0, 2);
                }
                else
                {
                    _event2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 37, positions 312 to 336, 25 wide.
        /// </summary>
        public string OEvent2
        {
            get
            {
                return _oEvent2;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oEvent2 = value.Substring(0, 25);
                }
                else
                {
                    _oEvent2 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 38, positions 337 and 338.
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
                    _event3 = value.Substring(0, 2);
                }
                else
                {
                    _event3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 39, positions 339 to 363, 25 wide.
        /// </summary>
        public string OEvent3
        {
            get
            {
                return _oEvent3;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oEvent3 = value.Substring(0, 25);
                }
                else
                {
                    _oEvent3 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 40, positions 364 and 365.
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
                    _event4 = value.Substring(0, 2);
                }
                else
                {
                    _event4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 41, positions 366 to 390, 25 wide.
        /// </summary>
        public string OEvent4
        {
            get
            {
                return _oEvent4;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oEvent4 = value.Substring(0, 25);
                }
                else
                {
                    _oEvent4 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 42, positions 391 to 398, eight wide. The value is kept as text; no date format is
        /// checked or applied.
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
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 43, positions 399 to 402, four wide. As with the date, only the length is
        /// enforced.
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
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 44, positions 403 to 409, seven wide.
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
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 45, positions 410 to 417, eight wide. It is stored as plain text, like
        /// CreatedDate.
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
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 46, positions 418 to 421, four wide.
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
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 47, positions 422 to 428, seven wide.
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
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 48, positions 429 and 430.
        /// </summary>
        public string CarrierStreetPreDir
        {
            get
            {
                return _carrierStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _carrierStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _carrierStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 49, positions 431 and 432.
        /// </summary>
        public string CarrierStreetPostDir
        {
            get
            {
                return _carrierStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _carrierStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _carrierStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 50, the single character at position 433.
        /// </summary>
        public string IntrastateCarrierYN
        {
            get
            {
                return _intrastateCarrierYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _intrastateCarrierYN = value.Substring(0, 1);
                }
                else
                {
                    _intrastateCarrierYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 51, the single character at position 434.
        /// </summary>
        public string GovernmentCarrierYN
        {
            get
            {
                return _governmentCarrierYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _governmentCarrierYN = value.Substring(0, 1);
                }
                else
                {
                    _governmentCarrierYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 52, the single character at position 435.
        /// </summary>
        public string GVWRorGCWR
        {
            get
            {
                return _gVWRorGCWR;
            }
            set
            {
                if (value.Length > 1)
                {
                    _gVWRorGCWR = value.Substring(0, 1);
                }
                else
                {
                    _gVWRorGCWR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 53, positions 436 to 450, 15 wide.
        /// </summary>
        public string TrailerLicenseNum2
        {
            get
            {
                return _trailerLicenseNum2;
            }
            set
            {
                if (value.Length > 15)
                {
                    _trailerLicenseNum2 = value.Substring(0, 15);
                }
                else
                {
                    _trailerLicenseNum2 = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Field 54, positions 451 and 452.
        /// </summary>
        public string TrailerLicenseState2
        {
            get
            {
                return _trailerLicenseState2;
            }
            set
            {
                if (value.Length > 2)
                {
                    _trailerLicenseState2 = value.Substring(0, 2);
                }
                else
                {
                    _trailerLicenseState2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 55, positions 453 to 477, 25 wide. It ends where Filler begins.
        /// </summary>
        public string TrailerIDNumber2
        {
            get
            {
                return _trailerIDNumber2;
            }
            set
            {
                if (value.Length > 25)
                {
                    _trailerIDNumber2 = value.Substring(0, 25);
                }
                else
                {
                    _trailerIDNumber2 = GetAutoTrimmedField(value, 25);
                }
            }
        }



        /// <summary>
        /// Field 56 and the last field, positions 478 to 490, 13 wide. Its end fixes the record
        /// length at 491.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 13)
                {
                    _filler = value.Substring(0, 13);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 13);
                }
            }
        }


        //====================================
        //Field information methods
        //====================================
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to the name of its property, in the same order as the other switches.
            // The tRecBuffer loops compare these names with "VarPortion" to choose how to pack
            // each field.
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "UnitNum";
                case 2:
                    return "CarrierUSDOT";
                case 3:
                    return "CarrierICCMC";
                case 4:
                    return "InterStateYN";
                case 5:
                    return "CarrierState";
                case 6:
                    return "CarrierStateNum";
                case 7:
                    return "CarrierName";
                case 8:
                    return "CarrierJur";
                case 9:
                    return "CarrierStreetNum";
                case 10:
                    return "CarrierStreetName";
                case 11:
                    return "CarrierStreetSuf";
                case 12:
                    return "CarrierStreetApt";
                case 13:
                    return "CarrierCity";
                case 14:
                    return "CarrierZip";
                case 15:
                    return "CarrierAddrSource";
                case 16:
                    return "AxleCount";
                case 17:
                    return "GrossWeight";
                case 18:
                    return "GrossWeightUnits";
                case 19:
                    return "VehLength";
                case 20:
                    return "VehLengthUnits";
                case 21:
                    return "TrailerLength";
                case 22:
                    return "TrailerLengthUnits";
                case 23:
                    return "TrailerLicenseNum";
                case 24:
                    return "TrailerLicenseState";
                case 25:
                    return "TrailerIDNumber";
                case 26:
                    return "HazMatPlacardYN";
                case 27:
                    return "HazMatSpillYN";
                case 28:
                    return "HazMat4Digit";
                case 29:
                    return "HazMat1Digit";
                case 30:
                    return "VehConfig";
                case 31:
                    return "OVehConfig";
                case 32:
                    return "VehCargoBody";
                case 33:
                    return "OVehCargoBody";
                case 34:
                    return "Event1";
                case 35:
                    return "OEvent1";
                case 36:
                    return "Event2";
                case 37:
                    return "OEvent2";
                case 38:
                    return "Event3";
                case 39:
                    return "OEvent3";
                case 40:
                    return "Event4";
                case 41:
                    return "OEvent4";
                case 42:
                    return "CreatedDate";
                case 43:
                    return "CreatedTime";
                case 44:
                    return "CreatedID";
                case 45:
                    return "ModifiedDate";
                case 46:
                    return "ModifiedTime";
                case 47:
                    return "ModifiedID";
                case 48:
                    return "CarrierStreetPreDir";
                case 49:
                    return "CarrierStreetPostDir";
                case 50:
                    return "IntrastateCarrierYN";
                case 51:
                    return "GovernmentCarrierYN";
                case 52:
                    return "GVWRorGCWR";
                case 53:
                    return "TrailerLicenseNum2";
                case 54:
                    return "TrailerLicenseState2";
                case 55:
                    return "TrailerIDNumber2";
                case 56:
                    return "Filler";
            }
            // Indexes outside 0 to 56 get an empty name.
            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. The switch uses ordinal, case-sensitive comparison, so
            // "unitnum" is not found.
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "UnitNum":
                    return 1;
                case "CarrierUSDOT":
                    return 2;
                case "CarrierICCMC":
                    return 3;
                case "InterStateYN":
                    return 4;
                case "CarrierState":
                    return 5;
                case "CarrierStateNum":
                    return 6;
                case "CarrierName":
                    return 7;
                case "CarrierJur":
                    return 8;
                case "CarrierStreetNum":
                    return 9;
                case "CarrierStreetName":
                    return 10;
                case "CarrierStreetSuf":
                    return 11;
                case "CarrierStreetApt":
                    return 12;
                case "CarrierCity":
                    return 13;
                case "CarrierZip":
                    return 14;
                case "CarrierAddrSource":
                    return 15;
                case "AxleCount":
                    return 16;
                case "GrossWeight":
                    return 17;
                case "GrossWeightUnits":
                    return 18;
                case "VehLength":
                    return 19;
                case "VehLengthUnits":
                    return 20;
                case "TrailerLength":
                    return 21;
                case "TrailerLengthUnits":
                    return 22;
                case "TrailerLicenseNum":
                    return 23;
                case "TrailerLicenseState":
                    return 24;
                case "TrailerIDNumber":
                    return 25;
                case "HazMatPlacardYN":
                    return 26;
                case "HazMatSpillYN":
                    return 27;
                case "HazMat4Digit":
                    return 28;
                case "HazMat1Digit":
                    return 29;
                case "VehConfig":
                    return 30;
                case "OVehConfig":
                    return 31;
                case "VehCargoBody":
                    return 32;
                case "OVehCargoBody":
                    return 33;
                case "Event1":
                    return 34;
                case "OEvent1":
                    return 35;
                case "Event2":
                    return 36;
                case "OEvent2":
                    return 37;
                case "Event3":
                    return 38;
                case "OEvent3":
                    return 39;
                case "Event4":
                    return 40;
                case "OEvent4":
                    return 41;
                case "CreatedDate":
                    return 42;
                case "CreatedTime":
                    return 43;
                case "CreatedID":
                    return 44;
                case "ModifiedDate":
                    return 45;
                case "ModifiedTime":
                    return 46;
                case "ModifiedID":
                    return 47;
                case "CarrierStreetPreDir":
                    return 48;
                case "CarrierStreetPostDir":
                    return 49;
                case "IntrastateCarrierYN":
                    return 50;
                case "GovernmentCarrierYN":
                    return 51;
                case "GVWRorGCWR":
                    return 52;
                case "TrailerLicenseNum2":
                    return 53;
                case "TrailerLicenseState2":
                    return 54;
                case "TrailerIDNumber2":
                    return 55;
                case "Filler":
                    return 56;
            }
            // -1 marks an unknown name. Passing it to the index-based methods yields their
            // defaults: an empty string, 0, or no change.
            return -1;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each equals the previous offset plus the previous width;
            // for example, field 2 starts at 0 + 20 + 3 = 23. tRecBuffer finds fields by adding
            // widths in order, so these offsets must be changed together with tFieldLength to keep
            // describing the same layout.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 29;
                case 4:
                    return 37;
                case 5:
                    return 38;
                case 6:
                    return 40;
                case 7:
                    return 50;
                case 8:
                    return 75;
                case 9:
                    return 78;
                case 10:
                    return 88;
                case 11:
                    return 113;
                case 12:
                    return 117;
                case 13:
                    return 122;
                case 14:
                    return 147;
                case 15:
                    return 157;
                case 16:
                    return 159;
                case 17:
                    return 161;
                case 18:
                    return 171;
                case 19:
                    return 172;
                case 20:
                    return 175;
                case 21:
                    return 176;
                case 22:
                    return 179;
                case 23:
                    return 180;
                case 24:
                    return 195;
                case 25:
                    return 197;
                case 26:
                    return 222;
                case 27:
                    return 223;
                case 28:
                    return 224;
                case 29:
                    return 228;
                case 30:
                    return 229;
                case 31:
                    return 231;
                case 32:
                    return 256;
                case 33:
                    return 258;
                case 34:
                    return 283;
                case 35:
                    return 285;
                case 36:
                    return 310;
                case 37:
                    return 312;
                case 38:
                    return 337;
                case 39:
                    return 339;
                case 40:
                    return 364;
                case 41:
                    return 366;
                case 42:
                    return 391;
                case 43:
                    return 399;
                case 44:
                    return 403;
                case 45:
                    return 410;
                case 46:
                    return 418;
                case 47:
                    return 422;
                case 48:
                    return 429;
                case 49:
                    return 431;
                case 50:
                    return 433;
                case 51:
                    return 434;
                case 52:
                    return 435;
                case 53:
                    return 436;
                case 54:
                    return 451;
                case 55:
                    return 453;
                case 56:
                    return 478;
            }
            // Out-of-range indexes return 0, the same value as field 0, so a caller cannot tell
            // them apart by this value alone.
            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            // The 57 widths add up to 491. Each must equal the cap in the matching property
            // setter; otherwise a stored value could exceed its slot, PadRight in the tRecBuffer
            // getter would not shorten it, and every later field would shift.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 8;
                case 4:
                    return 1;
                case 5:
                    return 2;
                case 6:
                    return 10;
                case 7:
                    return 25;
                case 8:
                    return 3;
                case 9:
                    return 10;
                case 10:
                    return 25;
                case 11:
                    return 4;
                case 12:
                    return 5;
                case 13:
                    return 25;
                case 14:
                    return 10;
                case 15:
                    return 2;
                case 16:
                    return 2;
                case 17:
                    return 10;
                case 18:
                    return 1;
                case 19:
                    return 3;
                case 20:
                    return 1;
                case 21:
                    return 3;
                case 22:
                    return 1;
                case 23:
                    return 15;
                case 24:
                    return 2;
                case 25:
                    return 25;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 4;
                case 29:
                    return 1;
                case 30:
                    return 2;
                case 31:
                    return 25;
                case 32:
                    return 2;
                case 33:
                    return 25;
                case 34:
                    return 2;
                case 35:
                    return 25;
                case 36:
                    return 2;
                case 37:
                    return 25;
                case 38:
                    return 2;
                case 39:
                    return 25;
                case 40:
                    return 2;
                case 41:
                    return 25;
                case 42:
                    return 8;
                case 43:
                    return 4;
                case 44:
                    return 7;
                case 45:
                    return 8;
                case 46:
                    return 4;
                case 47:
                    return 7;
                case 48:
                    return 2;
                case 49:
                    return 2;
                case 50:
                    return 1;
                case 51:
                    return 1;
                case 52:
                    return 1;
                case 53:
                    return 15;
                case 54:
                    return 2;
                case 55:
                    return 25;
                case 56:
                    return 13;
            }
            // 0 for unknown indexes. GetField treats a width of zero or less as a request for the
            // rest of the string.
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the properties, so it returns exactly what the setter stored:
            // truncated, trimmed, or padded.
            switch (fieldNumber)
            {
                case 0:
                    return AccidentNum;
                case 1:
                    return UnitNum;
                case 2:
                    return CarrierUSDOT;
                case 3:
                    return CarrierICCMC;
                case 4:
                    return InterStateYN;
                case 5:
                    return CarrierState;
                case 6:
                    return CarrierStateNum;
                case 7:
                    return CarrierName;
                case 8:
                    return CarrierJur;
                case 9:
                    return CarrierStreetNum;
                case 10:
                    return CarrierStreetName;
                case 11:
                    return CarrierStreetSuf;
                case 12:
                    return CarrierStreetApt;
                case 13:
                    return CarrierCity;
                case 14:
                    return CarrierZip;
                case 15:
                    return CarrierAddrSource;
                case 16:
                    return AxleCount;
                case 17:
                    return GrossWeight;
                case 18:
                    return GrossWeightUnits;
                case 19:
                    return VehLength;
                case 20:
                    return VehLengthUnits;
                case 21:
                    return TrailerLength;
                case 22:
                    return TrailerLengthUnits;
                case 23:
                    return TrailerLicenseNum;
                case 24:
                    return TrailerLicenseState;
                case 25:
                    return TrailerIDNumber;
                case 26:
                    return HazMatPlacardYN;
                case 27:
                    return HazMatSpillYN;
                case 28:
                    return HazMat4Digit;
                case 29:
                    return HazMat1Digit;
                case 30:
                    return VehConfig;
                case 31:
                    return OVehConfig;
                case 32:
                    return VehCargoBody;
                case 33:
                    return OVehCargoBody;
                case 34:
                    return Event1;
                case 35:
                    return OEvent1;
                case 36:
                    return Event2;
                case 37:
                    return OEvent2;
                case 38:
                    return Event3;
                case 39:
                    return OEvent3;
                case 40:
                    return Event4;
                case 41:
                    return OEvent4;
                case 42:
                    return CreatedDate;
                case 43:
                    return CreatedTime;
                case 44:
                    return CreatedID;
                case 45:
                    return ModifiedDate;
                case 46:
                    return ModifiedTime;
                case 47:
                    return ModifiedID;
                case 48:
                    return CarrierStreetPreDir;
                case 49:
                    return CarrierStreetPostDir;
                case 50:
                    return IntrastateCarrierYN;
                case 51:
                    return GovernmentCarrierYN;
                case 52:
                    return GVWRorGCWR;
                case 53:
                    return TrailerLicenseNum2;
                case 54:
                    return TrailerLicenseState2;
                case 55:
                    return TrailerIDNumber2;
                case 56:
                    return Filler;
            }
            // Unknown indexes give an empty string, which tRecBuffer's getter would pad to width
            // 0, adding nothing.
            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Sends each value through the matching property setter, so width caps and
            // AutoTrimFields apply. A null fieldValue throws from the setter's Length check.
            switch (fieldNumber)
            {
                case 0:
                    AccidentNum = fieldValue;
                    return;
                case 1:
                    UnitNum = fieldValue;
                    return;
                case 2:
                    CarrierUSDOT = fieldValue;
                    return;
                case 3:
                    CarrierICCMC = fieldValue;
                    return;
                case 4:
                    InterStateYN = fieldValue;
                    return;
                case 5:
                    CarrierState = fieldValue;
                    return;
                case 6:
                    CarrierStateNum = fieldValue;
                    return;
                case 7:
                    CarrierName = fieldValue;
                    return;
                case 8:
                    CarrierJur = fieldValue;
                    return;
                case 9:
                    CarrierStreetNum = fieldValue;
                    return;
                case 10:
                    CarrierStreetName = fieldValue;
                    return;
                case 11:
                    CarrierStreetSuf = fieldValue;
                    return;
                case 12:
                    CarrierStreetApt = fieldValue;
                    return;
                case 13:
                    CarrierCity = fieldValue;
                    return;
                case 14:
                    CarrierZip = fieldValue;
                    return;
                case 15:
                    CarrierAddrSource = fieldValue;
                    return;
                case 16:
                    AxleCount = fieldValue;
                    return;
                case 17:
                    GrossWeight = fieldValue;
                    return;
                case 18:
                    GrossWeightUnits = fieldValue;
                    return;
                case 19:
                    VehLength = fieldValue;
                    return;
                case 20:
                    VehLengthUnits = fieldValue;
                    return;
                case 21:
                    TrailerLength = fieldValue;
                    return;
                case 22:
                    TrailerLengthUnits = fieldValue;
                    return;
                case 23:
                    TrailerLicenseNum = fieldValue;
                    return;
                case 24:
                    TrailerLicenseState = fieldValue;
                    return;
                case 25:
                    TrailerIDNumber = fieldValue;
                    return;
                case 26:
                    HazMatPlacardYN = fieldValue;
                    return;
                case 27:
                    HazMatSpillYN = fieldValue;
                    return;
                case 28:
                    HazMat4Digit = fieldValue;
                    return;
                case 29:
                    HazMat1Digit = fieldValue;
                    return;
                case 30:
                    VehConfig = fieldValue;
                    return;
                case 31:
                    OVehConfig = fieldValue;
                    return;
                case 32:
                    VehCargoBody = fieldValue;
                    return;
                case 33:
                    OVehCargoBody = fieldValue;
                    return;
                case 34:
                    Event1 = fieldValue;
                    return;
                case 35:
                    OEvent1 = fieldValue;
                    return;
                case 36:
                    Event2 = fieldValue;
                    return;
                case 37:
                    OEvent2 = fieldValue;
                    return;
                case 38:
                    Event3 = fieldValue;
                    return;
                case 39:
                    OEvent3 = fieldValue;
                    return;
                case 40:
                    Event4 = fieldValue;
                    return;

                case 41:
                    OEvent4 = fieldValue;
                    return;
                case 42:
                    CreatedDate = fieldValue;
                    return;
                case 43:
                    CreatedTime = fieldValue;
                    return;
                case 44:
                    CreatedID = fieldValue;
                    return;
                case 45:
                    ModifiedDate = fieldValue;
                    return;
                case 46:
                    ModifiedTime = fieldValue;
                    return;
                case 47:
                    ModifiedID = fieldValue;
                    return;
                case 48:
                    CarrierStreetPreDir = fieldValue;
                    return;
                case 49:
                    CarrierStreetPostDir = fieldValue;
                    return;
                case 50:
                    IntrastateCarrierYN = fieldValue;
                    return;
                case 51:
                    GovernmentCarrierYN = fieldValue;
                    return;
                case 52:
                    GVWRorGCWR = fieldValue;
                    return;
                case 53:
                    TrailerLicenseNum2 = fieldValue;
                    return;
                case 54:
                    TrailerLicenseState2 = fieldValue;
                    return;
                case 55:
                    TrailerIDNumber2 = fieldValue;
                    return;
                case 56:
                    Filler = fieldValue;
                    // Unknown indexes fall out of the switch and leave all fields unchanged.
                    return;
            }
        }

        public void tClearRec()
        {
            // With trimming on, each field becomes empty. With it off, each becomes a run of
            // spaces of its width; for example, AccidentNum becomes 20 spaces.
            for (short I = 0; I <= (tFieldCount - 1); I++)
            {
                tSetFieldValue(I, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears this record the same way as a source of another type.
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, without namespace. On a match, the source
                    // is packed into its 491-character string and unpacked here, so this object's
                    // own AutoTrimFields setting decides how the copied values are stored.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // GetProperty looks up tRecBuffer on this object's type and invokes it on
                        // the source. If the source is a different type that only shares the name,
                        // GetValue throws and the catch below clears the record.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Assigning an empty buffer makes every GetField call fail or return empty, so all
                // 57 fields are reset just as tClearRec would reset them.
                tRecBuffer = string.Empty;
            }
        }

        //SplitMerge methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing whitespace, so " 12" is stored as "12" and
            // packs as "12 " in a three-wide slot. When this runs on a round trip through
            // AutoTrimFields, text inside a field can move left.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight only adds spaces up to fieldLength. Callers have already cut longer values,
            // so the result is exactly fieldLength wide; for example, "AB" with width 4 becomes
            // "AB  ".
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Starts a new build; the tRecBuffer getter calls this before appending any field.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width but never shortens it. Zero or a
            // negative length appends the piece as given, which is how the tRecBuffer getter calls
            // this with -1 after padding each value itself.
            if (fieldLength > 0)
            {
                _recordToBuild +=(field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // Stores the string to be sliced; it may be null, in which case the first GetField
            // call fails and is caught.
            _recordToSplit = entireRecord;
            // Positions here are 1-based, so the first Substring call subtracts 1 and reads from
            // index 0.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                // A value of -1 means the record is used up or an earlier read failed. Every later
                // call then returns string.Empty without reading the string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain, so a
                        // partial field is never returned. For example, in a 480-character record,
                        // Filler would start at position 479 with only 2 characters left, so it
                        // comes back empty.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, it is set to -1 so later
                        // calls return empty. For example, it reaches 492 after all of a
                        // 491-character record has been read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width takes everything left from the cursor, then marks
                        // the record as used up.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Covers both a record that is too short and a null one. Either way, this field
                // and every later field read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            // Only a record that is too short is changed. It is padded with spaces to
            // smallestLength, for example from 480 to 491 characters, and the Substring keeps
            // exactly that many. A longer record is returned as built, without being cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                // A record of 491 characters or more is passed through unchanged; the getter's
                // exact-width fields normally produce exactly 491.
                result = _recordToBuild;
            }
            return result;
        }
    }
}
