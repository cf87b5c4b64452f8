/*
 * Maps one fixed-width text record of 504 characters to and from 46 string properties, each
 * holding one slice of the record. Every property setter cuts its input to the field's width and
 * then either trims it or right-pads it to that width, depending on AutoTrimFields. The tRecBuffer
 * getter walks the fields in index order through tGetFieldValue and tFieldLength, padding each one
 * and joining them. Its setter walks the same order, cutting the incoming string with a moving
 * cursor and pushing each slice back through tSetFieldValue. The index-keyed tables for name,
 * start, length, get and set all share one 0–45 numbering, which tClearRec and tClone also rely
 * on.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The record text is built on demand from the property values rather than kept, so the
    /// properties and the trim flag are the only lasting state; the builder and splitter strings
    /// near the end are scratch space for tRecBuffer.
    /// </summary>
    [Serializable()]

    public class AcOkTruk : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width: Filler starts at offset 266 and is 238 wide, so 266 + 238 = 504. The
        /// tRecBuffer getter pads any shorter build up to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 504;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec, which visit indexes 0 to 45; it must equal the
        /// number of cases in the field tables below.
        /// </summary>
        private int _fieldCount = 46;


        /// <summary>
        /// Backing values in record order. All start empty and are written only through the
        /// property setters, so each holds no more characters than its field width.
        /// </summary>
        private string _accidentNum = String.Empty;
        private string _sheetNumber = String.Empty;
        private string _unitNum = String.Empty;
        private string _q1YN = String.Empty;
        private string _q2YN = String.Empty;
        private string _q3YN = String.Empty;
        private string _q4YN = String.Empty;
        private string _q5YN = String.Empty;
        private string _q6YN = String.Empty;
        private string _q7YN = String.Empty;
        private string _truckBusHazmatVehYN = String.Empty;
        private string _truckBusInjuredWitnessContinuationYN = String.Empty;
        private string _uSDOTcensusNumber = String.Empty;
        private string _iCCnumber = String.Empty;
        private string _carrierName = String.Empty;
        private string _sameAsDriver = String.Empty;
        private string _sameAsOwner = String.Empty;
        private string _sourceOfCarrierName = String.Empty;
        private string _carrierStreetRFD = String.Empty;
        private string _carrierCity = String.Empty;
        private string _carrierState = String.Empty;
        private string _carrierZip = String.Empty;
        private string _gVWRGCWR = String.Empty;
        private string _totalNoAxles = String.Empty;
        private string _hazMatPlacardY = String.Empty;
        private string _hazMatPlacardN = String.Empty;
        private string _materialIdentificationNumber = String.Empty;
        private string _hazardClass = String.Empty;
        private string _hazardousMaterialSpillY = String.Empty;
        private string _hazardousMaterialSpillN = String.Empty;
        private string _towedYN = String.Empty;
        private string _event1 = String.Empty;
        private string _event2 = String.Empty;
        private string _event3 = String.Empty;
        private string _event4 = String.Empty;
        private string _accessControl = String.Empty;
        private string _trafficway = String.Empty;
        private string _vehicleConfiguration = String.Empty;
        private string _cargoBodyType = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;


        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose call changes nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When false, setters right-pad values to full width; when true, they trim white space
        /// from both ends. Starts false.
        /// </summary>
        private bool _autoTrimFields;


        /// <summary>
        /// Changing the mode re-applies it to values already stored: tRecBuffer = tRecBuffer builds
        /// the record from the current fields and parses it straight back, so every setter runs
        /// again under the new mode. For example, a 25-wide field holding "ABC" plus 22 spaces
        /// becomes "ABC" when the mode is switched on, and returns to 25 characters when it is
        /// switched off.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Read-only field count used as the loop bound when building, parsing and clearing.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Minimum length handed to GetRecord by the tRecBuffer getter.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Field 0, offsets 0–19. Every property below follows this pattern: a value longer than
        /// the width is cut to its first width characters, and any other value goes through
        /// GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }

            set
            {
                // Truncation bypasses GetAutoTrimmedField, so even with auto-trim on, a
                // 21-character value with a leading space keeps that space in its first 20
                // characters, while a 20-character value would be trimmed.
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    // For values of width or less: "12" becomes "12" plus 18 spaces with auto-trim
                    // off, or stays "12" with it on.
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }

            }
        }
        /// <summary>
        /// Field 1, offsets 20–22, width 3.
        /// </summary>
        public string SheetNumber
        {
            get
            {
                return _sheetNumber;
            }

            set
            {
                if (value.Length > 3)
                {
                    _sheetNumber = value.Substring(0, 3);
                }
                else
                {
                    _sheetNumber = GetAutoTrimmedField(value, 3);
                }

            }
        }
        /// <summary>
        /// Field 2, offsets 23–25, width 3.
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
        /// Field 3, one character at offset 26. Longer input keeps only its first character, and
        /// with auto-trim on, a single space becomes an empty string.
        /// </summary>
        public string Q1YN
        {
            get
            {
                return _q1YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q1YN = value.Substring(0, 1);
                }
                else
                {
                    _q1YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 4, one character at offset 27.
        /// </summary>
        public string Q2YN
        {
            get
            {
                return _q2YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q2YN = value.Substring(0, 1);
                }
                else
                {
                    _q2YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 5, one character at offset 28.
        /// </summary>
        public string Q3YN
        {
            get
            {
                return _q3YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q3YN = value.Substring(0, 1);
                }
                else
                {
                    _q3YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 6, one character at offset 29.
        /// </summary>
        public string Q4YN
        {
            get
            {
                return _q4YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q4YN = value.Substring(0, 1);
                }
                else
                {
                    _q4YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 7, one character at offset 30.
        /// </summary>
        public string Q5YN
        {
            get
            {
                return _q5YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q5YN = value.Substring(0, 1);
                }
                else
                {
                    _q5YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 8, one character at offset 31.
        /// </summary>
        public string Q6YN
        {
            get
            {
                return _q6YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q6YN = value.Substring(0, 1);
                }
                else
                {
                    _q6YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 9, one character at offset 32.
        /// </summary>
        public string Q7YN
        {
            get
            {
                return _q7YN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _q7YN = value.Substring(0, 1);
                }
                else
                {
                    _q7YN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 10, one character at offset 33.
        /// </summary>
        public string TruckBusHazmatVehYN
        {
            get
            {
                return _truckBusHazmatVehYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _truckBusHazmatVehYN = value.Substring(0, 1);
                }
                else
                {
                    _truckBusHazmatVehYN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 11, one character at offset 34.
        /// </summary>
        public string TruckBusInjuredWitnessContinuationYN
        {
            get
            {
                return _truckBusInjuredWitnessContinuationYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _truckBusInjuredWitnessContinuationYN = value.Substring(0, 1);
                }
                else
                {
                    _truckBusInjuredWitnessContinuationYN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 12, offsets 35–40, width 6. It is held as text, so no numeric check is made on its
        /// contents.
        /// </summary>
        public string USDOTcensusNumber
        {
            get
            {
                return _uSDOTcensusNumber;
            }

            set
            {
                if (value.Length > 6)
                {
                    _uSDOTcensusNumber = value.Substring(0, 6);
                }
                else
                {
                    _uSDOTcensusNumber = GetAutoTrimmedField(value, 6);
                }

            }
        }
        /// <summary>
        /// Field 13, offsets 41–46, width 6.
        /// </summary>
        public string ICCnumber
        {
            get
            {
                return _iCCnumber;
            }

            set
            {
                if (value.Length > 6)
                {
                    _iCCnumber = value.Substring(0, 6);
                }
                else
                {
                    _iCCnumber = GetAutoTrimmedField(value, 6);
                }

            }
        }
        /// <summary>
        /// Field 14, offsets 47–116, the widest named field apart from Filler at 70 characters. A
        /// 75-character value loses its last 5 characters.
        /// </summary>
        public string CarrierName
        {
            get
            {
                return _carrierName;
            }

            set
            {
                if (value.Length > 70)
                {
                    _carrierName = value.Substring(0, 70);
                }
                else
                {
                    _carrierName = GetAutoTrimmedField(value, 70);
                }

            }
        }
        /// <summary>
        /// Field 15, one character at offset 117.
        /// </summary>
        public string SameAsDriver
        {
            get
            {
                return _sameAsDriver;
            }

            set
            {
                if (value.Length > 1)
                {
                    _sameAsDriver = value.Substring(0, 1);
                }
                else
                {
                    _sameAsDriver = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 16, one character at offset 118.
        /// </summary>
        public string SameAsOwner
        {
            get
            {
                return _sameAsOwner;
            }

            set
            {
                if (value.Length > 1)
                {
                    _sameAsOwner = value.Substring(0, 1);
                }
                else
                {
                    _sameAsOwner = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 17, one character at offset 119.
        /// </summary>
        public string SourceOfCarrierName
        {
            get
            {
                return _sourceOfCarrierName;
            }

            set
            {
                if (value.Length > 1)
                {
                    _sourceOfCarrierName = value.Substring(0, 1);
                }
                else
                {
                    _sourceOfCarrierName = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 18, offsets 120–164, width 45.
        /// </summary>
        public string CarrierStreetRFD
        {
            get
            {
                return _carrierStreetRFD;
            }

            set
            {
                if (value.Length > 45)
                {
                    _carrierStreetRFD = value.Substring(0, 45);
                }
                else
                {
                    _carrierStreetRFD = GetAutoTrimmedField(value, 45);
                }

            }
        }
        /// <summary>
        /// Field 19, offsets 165–189, width 25.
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
        /// Field 20, offsets 190–191, width 2.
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
        /// Field 21, offsets 192–201, width 10. With auto-trim off, a 5-character value gets 5
        /// trailing spaces.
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
        /// Field 22, one character at offset 202.
        /// </summary>
        public string GVWRGCWR
        {
            get
            {
                return _gVWRGCWR;
            }

            set
            {
                if (value.Length > 1)
                {
                    _gVWRGCWR = value.Substring(0, 1);
                }
                else
                {
                    _gVWRGCWR = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 23, offsets 203–204, width 2, stored as text with no numeric check.
        /// </summary>
        public string TotalNoAxles
        {
            get
            {
                return _totalNoAxles;
            }

            set
            {
                if (value.Length > 2)
                {
                    _totalNoAxles = value.Substring(0, 2);
                }
                else
                {
                    _totalNoAxles = GetAutoTrimmedField(value, 2);
                }

            }
        }
        /// <summary>
        /// Field 24, one character at offset 205.
        /// </summary>
        public string HazMatPlacardY
        {
            get
            {
                return _hazMatPlacardY;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hazMatPlacardY = value.Substring(0, 1);
                }
                else
                {
                    _hazMatPlacardY = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 25, one character at offset 206.
        /// </summary>
        public string HazMatPlacardN
        {
            get
            {
                return _hazMatPlacardN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hazMatPlacardN = value.Substring(0, 1);
                }
                else
                {
                    _hazMatPlacardN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 26, offsets 207–210, width 4.
        /// </summary>
        public string MaterialIdentificationNumber
        {
            get
            {
                return _materialIdentificationNumber;
            }

            set
            {
                if (value.Length > 4)
                {
                    _materialIdentificationNumber = value.Substring(0, 4);
                }
                else
                {
                    _materialIdentificationNumber = GetAutoTrimmedField(value, 4);
                }

            }
        }
        /// <summary>
        /// Field 27, offsets 211–212, width 2.
        /// </summary>
        public string HazardClass
        {
            get
            {
                return _hazardClass;
            }

            set
            {
                if (value.Length > 2)
                {
                    _hazardClass = value.Substring(0, 2);
                }
                else
                {
                    _hazardClass = GetAutoTrimmedField(value, 2);
                }

            }
        }
        /// <summary>
        /// Field 28, one character at offset 213.
        /// </summary>
        public string HazardousMaterialSpillY
        {
            get
            {
                return _hazardousMaterialSpillY;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hazardousMaterialSpillY = value.Substring(0, 1);
                }
                else
                {
                    _hazardousMaterialSpillY = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 29, one character at offset 214.
        /// </summary>
        public string HazardousMaterialSpillN
        {
            get
            {
                return _hazardousMaterialSpillN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hazardousMaterialSpillN = value.Substring(0, 1);
                }
                else
                {
                    _hazardousMaterialSpillN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 30, one character at offset 215.
        /// </summary>
        public string TowedYN
        {
            get
            {
                return _towedYN;
            }

            set
            {
                if (value.Length > 1)
                {
                    _towedYN = value.Substring(0, 1);
                }
                else
                {
                    _towedYN = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 31, offsets 216–217, width 2.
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
        /// Field 32, offsets 218–219, width 2.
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
        /// Field 33, offsets 220–221, width 2.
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
        /// Field 34, offsets 222–223, width 2.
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
        /// Field 35, one character at offset 224.
        /// </summary>
        public string AccessControl
        {
            get
            {
                return _accessControl;
            }

            set
            {
                if (value.Length > 1)
                {
                    _accessControl = value.Substring(0, 1);
                }
                else
                {
                    _accessControl = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 36, one character at offset 225.
        /// </summary>
        public string Trafficway
        {
            get
            {
                return _trafficway;
            }

            set
            {
                if (value.Length > 1)
                {
                    _trafficway = value.Substring(0, 1);
                }
                else
                {
                    _trafficway = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 37, one character at offset 226.
        /// </summary>
        public string VehicleConfiguration
        {
            get
            {
                return _vehicleConfiguration;
            }

            set
            {
                if (value.Length > 1)
                {
                    _vehicleConfiguration = value.Substring(0, 1);
                }
                else
                {
                    _vehicleConfiguration = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 38, one character at offset 227.
        /// </summary>
        public string CargoBodyType
        {
            get
            {
                return _cargoBodyType;
            }

            set
            {
                if (value.Length > 1)
                {
                    _cargoBodyType = value.Substring(0, 1);
                }
                else
                {
                    _cargoBodyType = GetAutoTrimmedField(value, 1);
                }

            }
        }
        /// <summary>
        /// Field 39, offsets 228–235, width 8. The text is stored as given, with no date parsing or
        /// validation.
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
        /// Field 40, offsets 236–239, width 4, stored as text.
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
        /// Field 41, offsets 240–246, width 7.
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
        /// Field 42, offsets 247–254, width 8, stored as text with no validation.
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
        /// Field 43, offsets 255–258, width 4.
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
        /// Field 44, offsets 259–265, width 7.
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
        /// Field 45, offsets 266–503, width 238. As the last field, it ends exactly at the
        /// 504-character record length.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                if (value.Length > 238)
                {
                    _filler = value.Substring(0, 238);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 238);
                }

            }
        }
        /// <summary>
        /// Serializes the properties on get and parses into them on set. No record text is kept
        /// between calls beyond the scratch strings.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears text left by an earlier get; without this, the fields would be appended
                // after the old record.
                PrepAddToRecord();

                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each stored value already fits its width, so padding makes it exactly
                        // that width. The -1 tells AddToRecord to append without padding again,
                        // and the 46 slices add up to 504 characters.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }

                // Pads to 504 if the build is shorter. Since every slice is padded to its width,
                // the build already reaches 504, and GetRecord never shortens a longer string.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the cursor to position 1 so parsing always starts at the first character.
                PrepGetField(value);
                
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Cuts slices in order, by length alone, so the order of lengths in
                        // tFieldLength decides the layout. A short input fills only the fields
                        // that fit whole: with 22 characters, field 0 gets characters 0–19, field
                        // 1 needs 3 more and gets empty, and every later field gets empty too.
                        // Characters past 504 are ignored. Each slice passes through its setter,
                        // so the current trim mode applies.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }

            }
        }
        /// <summary>
        /// All fields start as empty strings and auto-trim starts off.
        /// </summary>
        public AcOkTruk()
        {
        }
        /// <summary>
        /// The class holds no other resources, so disposing only marks the instance as disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag check makes repeated calls set the flag only once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {

                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps indexes 0–45 to property names; any other index gives an empty string. These
        /// indexes must match tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AccidentNum";
                case 1: return "SheetNumber";
                case 2: return "UnitNum";
                case 3: return "Q1YN";
                case 4: return "Q2YN";
                case 5: return "Q3YN";
                case 6: return "Q4YN";
                case 7: return "Q5YN";
                case 8: return "Q6YN";
                case 9: return "Q7YN";
                case 10: return "TruckBusHazmatVehYN";
                case 11: return "TruckBusInjuredWitnessContinuationYN";
                case 12: return "USDOTcensusNumber";
                case 13: return "ICCnumber";
                case 14: return "CarrierName";
                case 15: return "SameAsDriver";
                case 16: return "SameAsOwner";
                case 17: return "SourceOfCarrierName";
                case 18: return "CarrierStreetRFD";
                case 19: return "CarrierCity";
                case 20: return "CarrierState";
                case 21: return "CarrierZip";
                case 22: return "GVWRGCWR";
                case 23: return "TotalNoAxles";
                case 24: return "HazMatPlacardY";
                case 25: return "HazMatPlacardN";
                case 26: return "MaterialIdentificationNumber";
                case 27: return "HazardClass";
                case 28: return "HazardousMaterialSpillY";
                case 29: return "HazardousMaterialSpillN";
                case 30: return "TowedYN";
                case 31: return "Event1";
                case 32: return "Event2";
                case 33: return "Event3";
                case 34: return "Event4";
                case 35: return "AccessControl";
                case 36: return "Trafficway";
                case 37: return "VehicleConfiguration";
                case 38: return "CargoBodyType";
                case 39: return "CreatedDate";
                case 40: return "CreatedTime";
                case 41: return "CreatedID";
                case 42: return "ModifiedDate";
                case 43: return "ModifiedTime";
                case 44: return "ModifiedID";
                case 45: return "Filler";
                default: return "";
            }

        }


        /// <summary>
        /// Inverse of tFieldName. The string switch matches case-sensitively, so "accidentnum"
        /// returns -1, as any unknown name does.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum": return 0;
                case "SheetNumber": return 1;
                case "UnitNum": return 2;
                case "Q1YN": return 3;
                case "Q2YN": return 4;
                case "Q3YN": return 5;
                case "Q4YN": return 6;
                case "Q5YN": return 7;
                case "Q6YN": return 8;
                case "Q7YN": return 9;
                case "TruckBusHazmatVehYN": return 10;
                case "TruckBusInjuredWitnessContinuationYN": return 11;
                case "USDOTcensusNumber": return 12;
                case "ICCnumber": return 13;
                case "CarrierName": return 14;
                case "SameAsDriver": return 15;
                case "SameAsOwner": return 16;
                case "SourceOfCarrierName": return 17;
                case "CarrierStreetRFD": return 18;
                case "CarrierCity": return 19;
                case "CarrierState": return 20;
                case "CarrierZip": return 21;
                case "GVWRGCWR": return 22;
                case "TotalNoAxles": return 23;
                case "HazMatPlacardY": return 24;
                case "HazMatPlacardN": return 25;
                case "MaterialIdentificationNumber": return 26;
                case "HazardClass": return 27;
                case "HazardousMaterialSpillY": return 28;
                case "HazardousMaterialSpillN": return 29;
                case "TowedYN": return 30;
                case "Event1": return 31;
                case "Event2": return 32;
                case "Event3": return 33;
                case "Event4": return 34;
                case "AccessControl": return 35;
                case "Trafficway": return 36;
                case "VehicleConfiguration": return 37;
                case "CargoBodyType": return 38;
                case "CreatedDate": return 39;
                case "CreatedTime": return 40;
                case "CreatedID": return 41;
                case "ModifiedDate": return 42;
                case "ModifiedTime": return 43;
                case "ModifiedID": return 44;
                case "Filler": return 45;
                default: return -1;
            }

        }


        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous length; for
        /// example, field 14 starts at 41 + 6 = 47. Unknown indexes return 0, the same as field 0,
        /// so this value alone cannot tell them apart.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 26;
                case 4: return 27;
                case 5: return 28;
                case 6: return 29;
                case 7: return 30;
                case 8: return 31;
                case 9: return 32;
                case 10: return 33;
                case 11: return 34;
                case 12: return 35;
                case 13: return 41;
                case 14: return 47;
                case 15: return 117;
                case 16: return 118;
                case 17: return 119;
                case 18: return 120;
                case 19: return 165;
                case 20: return 190;
                case 21: return 192;
                case 22: return 202;
                case 23: return 203;
                case 24: return 205;
                case 25: return 206;
                case 26: return 207;
                case 27: return 211;
                case 28: return 213;
                case 29: return 214;
                case 30: return 215;
                case 31: return 216;
                case 32: return 218;
                case 33: return 220;
                case 34: return 222;
                case 35: return 224;
                case 36: return 225;
                case 37: return 226;
                case 38: return 227;
                case 39: return 228;
                case 40: return 236;
                case 41: return 240;
                case 42: return 247;
                case 43: return 255;
                case 44: return 259;
                case 45: return 266;
                default: return 0;
            }

        }


        /// <summary>
        /// These widths are repeated in the property setters. If a width here and the matching
        /// setter differ, the setter stores a value of a different size from the record slot, and
        /// every later slice shifts when parsing. Unknown indexes return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 3;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 1;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 6;
                case 13: return 6;
                case 14: return 70;
                case 15: return 1;
                case 16: return 1;
                case 17: return 1;
                case 18: return 45;
                case 19: return 25;
                case 20: return 2;
                case 21: return 10;
                case 22: return 1;
                case 23: return 2;
                case 24: return 1;
                case 25: return 1;
                case 26: return 4;
                case 27: return 2;
                case 28: return 1;
                case 29: return 1;
                case 30: return 1;
                case 31: return 2;
                case 32: return 2;
                case 33: return 2;
                case 34: return 2;
                case 35: return 1;
                case 36: return 1;
                case 37: return 1;
                case 38: return 1;
                case 39: return 8;
                case 40: return 4;
                case 41: return 7;
                case 42: return 8;
                case 43: return 4;
                case 44: return 7;
                case 45: return 238;
                default: return 0;
            }

        }


        /// <summary>
        /// Reads through the properties, so values come back as stored: padded or trimmed according
        /// to the mode in force when each was set. An unknown index gives an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AccidentNum;
                case 1: return SheetNumber;
                case 2: return UnitNum;
                case 3: return Q1YN;
                case 4: return Q2YN;
                case 5: return Q3YN;
                case 6: return Q4YN;
                case 7: return Q5YN;
                case 8: return Q6YN;
                case 9: return Q7YN;
                case 10: return TruckBusHazmatVehYN;
                case 11: return TruckBusInjuredWitnessContinuationYN;
                case 12: return USDOTcensusNumber;
                case 13: return ICCnumber;
                case 14: return CarrierName;
                case 15: return SameAsDriver;
                case 16: return SameAsOwner;
                case 17: return SourceOfCarrierName;
                case 18: return CarrierStreetRFD;
                case 19: return CarrierCity;
                case 20: return CarrierState;
                case 21: return CarrierZip;
                case 22: return GVWRGCWR;
                case 23: return TotalNoAxles;
                case 24: return HazMatPlacardY;
                case 25: return HazMatPlacardN;
                case 26: return MaterialIdentificationNumber;
                case 27: return HazardClass;
                case 28: return HazardousMaterialSpillY;
                case 29: return HazardousMaterialSpillN;
                case 30: return TowedYN;
                case 31: return Event1;
                case 32: return Event2;
                case 33: return Event3;
                case 34: return Event4;
                case 35: return AccessControl;
                case 36: return Trafficway;
                case 37: return VehicleConfiguration;
                case 38: return CargoBodyType;
                case 39: return CreatedDate;
                case 40: return CreatedTime;
                case 41: return CreatedID;
                case 42: return ModifiedDate;
                case 43: return ModifiedTime;
                case 44: return ModifiedID;
                case 45: return Filler;
                default: return String.Empty;
            }

        }


        /// <summary>
        /// Writes through the property setters so truncation and trimming apply. An unknown index
        /// is ignored without error.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: AccidentNum = fieldValue; break;
                case 1: SheetNumber = fieldValue; break;
                case 2: UnitNum = fieldValue; break;
                case 3: Q1YN = fieldValue; break;
                case 4: Q2YN = fieldValue; break;
                case 5: Q3YN = fieldValue; break;
                case 6: Q4YN = fieldValue; break;
                case 7: Q5YN = fieldValue; break;
                case 8: Q6YN = fieldValue; break;
                case 9: Q7YN = fieldValue; break;
                case 10: TruckBusHazmatVehYN = fieldValue; break;
                case 11: TruckBusInjuredWitnessContinuationYN = fieldValue; break;
                case 12: USDOTcensusNumber = fieldValue; break;
                case 13: ICCnumber = fieldValue; break;
                case 14: CarrierName = fieldValue; break;
                case 15: SameAsDriver = fieldValue; break;
                case 16: SameAsOwner = fieldValue; break;
                case 17: SourceOfCarrierName = fieldValue; break;
                case 18: CarrierStreetRFD = fieldValue; break;
                case 19: CarrierCity = fieldValue; break;
                case 20: CarrierState = fieldValue; break;
                case 21: CarrierZip = fieldValue; break;
                case 22: GVWRGCWR = fieldValue; break;
                case 23: TotalNoAxles = fieldValue; break;
                case 24: HazMatPlacardY = fieldValue; break;
                case 25: HazMatPlacardN = fieldValue; break;
                case 26: MaterialIdentificationNumber = fieldValue; break;
                case 27: HazardClass = fieldValue; break;
                case 28: HazardousMaterialSpillY = fieldValue; break;
                case 29: HazardousMaterialSpillN = fieldValue; break;
                case 30: TowedYN = fieldValue; break;
                case 31: Event1 = fieldValue; break;
                case 32: Event2 = fieldValue; break;
                case 33: Event3 = fieldValue; break;
                case 34: Event4 = fieldValue; break;
                case 35: AccessControl = fieldValue; break;
                case 36: Trafficway = fieldValue; break;
                case 37: VehicleConfiguration = fieldValue; break;
                case 38: CargoBodyType = fieldValue; break;
                case 39: CreatedDate = fieldValue; break;
                case 40: CreatedTime = fieldValue; break;
                case 41: CreatedID = fieldValue; break;
                case 42: ModifiedDate = fieldValue; break;
                case 43: ModifiedTime = fieldValue; break;
                case 44: ModifiedID = fieldValue; break;
                case 45: Filler = fieldValue; break;
            }

        }


        /// <summary>
        /// Empties every field through its setter. With auto-trim off, each field therefore ends up
        /// as spaces of its full width rather than an empty string, and the built record is 504
        /// spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; ++fieldCounter)
            {
                this.tSetFieldValue(fieldCounter, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record as text: the source's tRecBuffer is read by reflection and fed to
        /// this instance's setter. The copy therefore takes this instance's trim mode, not the
        /// source's.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, without namespace. A different type with
                    // the same name passes this check, but reading the property through this
                    // type's PropertyInfo then throws, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record instead of leaving old
                        // values. Parsing an empty string gives every field an empty slice.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source is handled the same way, by clearing.
                    this.tRecBuffer = String.Empty;
                }

            }
            catch
            {
                // Any failure while reading or parsing also ends with a cleared record instead of
                // an exception from this method.
                this.tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Only called with values no longer than fieldLength. Trim removes white space at both
        /// ends, so "  A " becomes "A". PadRight adds spaces only on the right and keeps leading
        /// spaces, so " A" with width 3 becomes " A ".
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, short fieldLength)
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
        /// Scratch string for the tRecBuffer getter, reset by PrepAddToRecord and grown by
        /// AddToRecord.
        /// </summary>
        private String _recordToBuild = String.Empty;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive length pads before appending; zero or a negative length appends the text
        /// unchanged. tRecBuffer passes -1 after padding the value itself.
        /// </summary>
        private void AddToRecord(String field, short fieldLength)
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
        /// Input record being parsed by the tRecBuffer setter.
        /// </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// One-based position of the next character to read. -1 means the input is used up or a
        /// slice failed, after which GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField = 1;

        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// Returns the next slice and advances the cursor. It returns an empty string once the
        /// cursor is -1.
        /// </summary>
        private String GetField(short fieldLength)
        {
            String returnField = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the one-based cursor to Substring's zero-based index. Substring
                        // throws if fewer than fieldLength characters remain or the record is
                        // null, and the catch turns that into an empty slice and stops further
                        // reads.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, later calls skip reading. For
                        // a 504-character record, the cursor reaches 505 after Filler and becomes
                        // -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the record and ends parsing.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return returnField;
        }



        /// <summary>
        /// Pads a short build to smallestLength; a build already that long or longer comes back
        /// unchanged, so this never shortens the record.
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            String returnRecord = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The Substring after PadRight keeps exactly smallestLength characters; for
                    // example, 500 built characters gain 4 spaces to reach 504.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }



    }
}
