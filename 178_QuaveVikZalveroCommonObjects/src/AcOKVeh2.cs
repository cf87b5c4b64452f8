using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Represents a record definition for AcOKVeh2.<br />
    /// </summary>
    [Serializable()]
    public  class AcOKVeh2  :IDisposable  , IZalveroCommonObject 
    {
        /// <summary>
        /// Set once by Dispose and never cleared.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Property holds the records fixed-length.<br />
        /// </summary>
        private short _fixedRecordLength = 334;

        /// <summary>
        /// Property holds flag to automatically trim field values as they are set.  Empty fields will be changed to string.Empty<br />
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Property holds Number of Fields for just this structure level, ignoring any nesting of structures that might occur..<br />
        /// </summary>
        private int _fieldCount =58 ;

        /// <summary>
        /// Property holds KEY:  Call Number.<br />
        /// </summary>
        private string _accidentNum = string.Empty;

        /// <summary>
        ///  Property holds  KEY: Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// </summary>
        private string _unitNum = string.Empty;

        /// <summary>
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// </summary>
        private string _unitType = string.Empty;

        /// <summary>
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// </summary>
        private string _unitID = string.Empty;

        /// <summary>
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// </summary>
        private string _unitOrder = string.Empty;

        /// <summary>
        /// Property holds Used when a generic animal is selected.  This is it's weight, color and sex.<br />
        /// </summary>
        private string _animalColorAndWeight = string.Empty;

        /// <summary>
        /// Property holds Animal's description taken from the animal list.<br />
        /// </summary>
        private string _animalDescription = string.Empty;

        /// <summary>
        /// Property holds Did Vehicle Catch Fire           K<br />
        /// </summary>
        private string _burned = string.Empty;

        /// <summary>
        /// Property holds Commercial Motor Vehicle v = virginia code.<br />
        /// </summary>
        private string _cMV = string.Empty;

        /// <summary>
        /// Property holds Contributing factors in this accident           D P S T<br />
        /// </summary>
        private string _contributingFactors = string.Empty;

        /// <summary>
        /// Property holds Driver distracted when the collision occured<br />
        /// </summary>
        private string _driverDistracted = string.Empty;

        /// <summary>
        /// Property holds Was the emergency vehicle responding to a call<br />
        /// </summary>
        private string _emergencyVehicleRespondingToCall = string.Empty;

        /// <summary>
        /// Property holds Event #1<br />
        /// </summary>
        private string _event1 = string.Empty;

        /// <summary>
        /// Property holds Event #2 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// </summary>
        private string _event2 = string.Empty;

        /// <summary>
        /// Property holds Event #3 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// </summary>
        private string _event3 = string.Empty;

        /// <summary>
        /// Property holds Event #4 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// </summary>
        private string _event4 = string.Empty;

        /// <summary>
        /// Property holds Extent of damage<br />
        /// </summary>
        private string _extentOfDamage = string.Empty;

        /// <summary>
        /// Property holds U.S. code.  Does car contain leavage or attach physical evidence of the hit&run<br />
        /// </summary>
        private string _hitAndRun = string.Empty;

        /// <summary>
        /// Property holds  1st point of impact.<br />
        /// </summary>
        private string _initialImpactArea = string.Empty;

        /// <summary>
        /// Property holds Phone number of insureer (from PI#4, PI#5).  These are fixed fields that have been carried all this time.<br />
        /// </summary>
        private string _insurancePhone = string.Empty;

        /// <summary>
        /// Property holds 1 = Yes, 0 = No, blank = unknown<br />
        /// </summary>
        private string _insuranceVerification = string.Empty;

        /// <summary>
        /// Property holds Default = State has changed this fromm P:public to A:autobahn.  Needs to be changed back<br />
        /// </summary>
        private string _legalSpeed = string.Empty;

        /// <summary>
        /// Property holds This carried over from 7.7B - i%m keeping it ç it may be useful<br />
        /// </summary>
        private string _location = string.Empty;

        /// <summary>
        /// Property holds  Location of the most damaged area on vehicle.<br />
        /// </summary>
        private string _mostDamagedArea = string.Empty;

        /// <summary>
        /// Property holds  Event that typically produces the greatest injury.<br />
        /// </summary>
        private string _mostHarmfulEvent = string.Empty;

        /// <summary>
        /// Property holds  Number of occupants which includes the driver. If crash involves a bus, occupant number does not include passengers. Value is from 01-60.<br />
        /// </summary>
        private string _numOccupants = string.Empty;

        /// <summary>
        /// Property holds  Carrying overdimensional cargo; including overhang or overlength of load. State code: O<br />
        /// </summary>
        private string _oversizedLoad = string.Empty;

        /// <summary>
        /// Property holds T Text-messaging, E- used electronic device, w- using other devices<br />
        /// </summary>
        private string _phoneInUse = string.Empty;

        /// <summary>
        /// Property holds driver was engaged in use of phone - prime criteria to P0K<br />
        /// </summary>
        private string _phonePresent = string.Empty;

        /// <summary>
        /// Property holds Form of crash which is from 01 - 17.<br />
        /// </summary>
        private string _priorAction = string.Empty;

        /// <summary>
        /// Property holds True Positive Removed by driver from roadway after crash; mechanical or no vehicle damages positive work flow.<br />
        /// </summary>
        private string _removedByDriver = string.Empty;

        /// <summary>
        /// Property holds  Alignment of roadway at site of crash.<br />
        /// </summary>
        private string _roadAlignment = string.Empty;

        /// <summary>
        /// Property holds  Character of roadway at site of the crash.<br />
        /// </summary>
        private string _roadCharacter = string.Empty;

        /// <summary>
        /// Property holds  Was surface condition of roadway is any other than DRY<br />
        /// </summary>
        private string _roadSurfaceCondition = string.Empty;

        /// <summary>
        /// Property holds  Type of roadway surface at site of crash.  00-09.<br />
        /// </summary>
        private string _roadSurfaceType = string.Empty;

        /// <summary>
        /// Property holds  Orientation of traffic flow on the roadway.<br />
        /// </summary>
        private string _roadwayOrientation = string.Empty;

        /// <summary>
        /// Property holds True if the Vehicle Rolled over during the crash<br />
        /// </summary>
        private string _rolled = string.Empty;

        /// <summary>
        /// Property holds  Safety equipment used by occupant of the vehicle involved in the crash.<br />
        /// </summary>
        private string _safetyEquipment = string.Empty;

        /// <summary>
        /// Property holds  Function being performed by an unmanned vehicle. If Specific Type of Vehicle Not Stated Code is Applicable.<br />
        /// </summary>
        private string _specialFunction = string.Empty;

        /// <summary>
        /// Property holds  Unit Number of the striking vehicle when it plows into another vehicle.<br />
        /// </summary>
        private string _strikingUnitNum = string.Empty;

        /// <summary>
        /// Property holds  Total number of thru lanes of traffic at the crash scene expressed in 06 format.<br />
        /// </summary>
        private string _totalLanes = string.Empty;

        /// <summary>
        /// Property holds  Type of vehicle designating towage; e.g. truck, receiver hitch, etc.<br />
        /// </summary>
        private string _towedVehicleType = string.Empty;

        /// <summary>
        /// Property holds  Traffic control or device in place at the crash site.<br />
        /// </summary>
        private string _trafficControl = string.Empty;

        /// <summary>
        /// Property holds  Access control of roadway at site of crash. (A, D, R, N)<br />
        /// </summary>
        private string _trafficway = string.Empty;

        /// <summary>
        /// Property holds U = Underride O = Override  Space = N/A (ACCIDENT.CAR_TOTALS  is set to 0 if it does not exist )<br />
        /// </summary>
        private string _underrideOverride = string.Empty;

        /// <summary>
        /// Property holds  Condition of the vehicle at the time immediately prior to the crash including any inoperability issues.<br />
        /// </summary>
        private string _vehicleCondition = string.Empty;

        /// <summary>
        /// Property holds  Vehicle body type.<br />
        /// </summary>
        private string _vehicleConfiguration = string.Empty;

        /// <summary>
        /// Property holds  Was vehicle towed from the scene<br />
        /// </summary>
        private string _vehicleRemoval = string.Empty;

        /// <summary>
        /// Property holds  Was forward visibility obscured from drivers view by weather, glare, other vehicle parts, etc.<br />
        /// </summary>
        private string _visibilityObscured = string.Empty;

        /// <summary>
        /// Property holds Defensive Defensive Action; Defensive Verb; etc.<br />
        /// </summary>
        private string _whatVehicleDid = string.Empty;

        /// <summary>
        /// Property holds Intended Intended Action; Intended Verb; etc.<br />
        /// </summary>
        private string _whatVehicleWasGoingToDo = string.Empty;

        /// <summary>
        /// Property holds  Date a record is created<br />
        /// </summary>
        private string _createdDate = string.Empty;

        /// <summary>
        /// Property holds  Time a record is created<br />
        /// </summary>
        private string _createdTime = string.Empty;

        /// <summary>
        /// Property holds  The login id of the user who created a record<br />
        /// </summary>
        private string _createdID = string.Empty;

        /// <summary>
        /// Property holds  The date a record was modified<br />
        /// </summary>
        private string _modifiedDate = string.Empty;

        /// <summary>
        /// Property holds  The time a record was modified<br />
        /// </summary>
        private string _modifiedTime = string.Empty;

        /// <summary>
        /// Property holds  The login id of the user who modified a record<br />
        /// </summary>
        private string _modifiedID = string.Empty;

        /// <summary>
        /// Property holds N/A.  Originally used as a left-justified(?) animal number<br />
        /// </summary>
        private string _filler = string.Empty;




        /// <summary>
        /// Indicates whether field values are automatically trimmed as they are set.\nEmpty fields will almost certainly cause other issues, but we don't check for that here.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag is stored before the round trip below because that round trip re-sets
                // every field through its property setter, and each setter reads _autoTrimFields
                // to choose between trimming and padding. Turning the flag on trims every stored
                // value, and turning it off pads every value back to its full width. For example,
                // UnitNum "7" becomes "7  " again.
                this._autoTrimFields = value;
                //We looped through the fields in setting AutoTrimFields as well. Turns out we just need to
                //set tRecBuffer for the autotrimming to occur.
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        /// <summary>
        /// returns the number of fields this object contains
        /// </summary>
        public int tFieldCount
        {
            // There are 58 fields, numbered 0 to 57. Every lookup switch must cover the same
            // numbers, and the build and split loops walk them in this order.
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the fixed length for the whole object
        /// </summary>
        public short tFixedRecLen
        {
            // 334 is the sum of the 58 field widths. It also equals the start of the last field
            // (234) plus its width (100).
            get { return _fixedRecordLength; }
        }


        /// <summary>
        /// Gets or sets the whole record as a single contiguous string
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // This resets the build buffer, so each read produces a fresh record instead of
                // appending to the previous one. The buffer is instance state, so one read or
                // write of tRecBuffer must finish before another starts on the same object.
                PrepAddToRecord();
                //--- It is important to pad each field with the field length when building the record.
                for (System.Int16 x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    //  For fields that have no fixed length, don't both padding them.  Otherwise, pad them to their length.
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // PadRight only lengthens. The result is exactly tFieldLength characters
                        // because the setters never store more than that. In trim mode it puts
                        // back the spaces that trimming removed, so UnitNum "7" goes into the
                        // record as "7  ". Passing -1 makes AddToRecord append the text exactly as
                        // given.
                        AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }

                // GetRecord pads a short build up to 334 characters, but a longer build would come
                // back uncut. With every field at its full width the build is exactly 334 here:
                // fields 0 to 56 end at column 233, and Filler fills columns 234 to 333.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Fields are read in order 0 to 57 from the start of the string, each taking
                // tFieldLength characters. tFieldStartPosition is never consulted here, so its
                // table must agree with the running sum of the widths.
                PrepGetField(value);
                //-----
                //--- Loop through the fields setting the value properties
                for (System.Int16 x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // Each piece goes through the property setter, so the current
                        // AutoTrimFields mode decides whether it is stored padded or trimmed. Once
                        // the string runs out, this field and every later one receive an empty
                        // string, which the setter pads to full width when trimming is off.
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x, GetField(-1));
                    }
                }
                //-----
            }
        }


        /// <summary>
        /// 
        /// Property holds KEY:  Call Number.<br />
        /// 
        /// This property wraps the materialized member '_accidentNum' and performs validation
        /// 
        /// <code>AccidentNum</code>KEY:  Call Number.<br />
        /// Length of 20.<br />
        /// Field 0.
        /// 
        /// </summary>
        public string AccidentNum
        {
            //'--- Current Value Read As:  INFO:  Call Number.
            get { return _accidentNum; }
            set
            {
                //'KEY:  Call Number.
                {
                    // Width 20, at record columns 0 to 19. A null value throws here on
                    // value.Length. A 25-character value keeps its first 20 characters and, unlike
                    // shorter values, is not trimmed even when AutoTrimFields is on.
                    if (value.Length > 20)
                    {
                        _accidentNum = value.Substring(0, 20);
                    }
                    else
                    {
                        // With AutoTrimFields off the stored value is always exactly 20
                        // characters, for example "A1" followed by 18 spaces. With it on the value
                        // can be shorter or empty, and the record builder pads it back to 20.
                        _accidentNum = this.GetAutoTrimmedField(value, 20);
                    }
                }
            }
        }

        /// <summary>
        /// 
        ///  Property holds  KEY: Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// 
        /// This property wraps the materialized member '_unitNum' and performs validation
        /// 
        /// <code>UnitNum</code> KEY: Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// Length of 3.<br />
        /// Field 1.
        /// 
        /// </summary>
        public string UnitNum
        {
            //'--- Current Value Read As:  Used to identify a  particular vhicle. Found in the format:      Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.
            get { return _unitNum; }
            set
            {
                //' KEY: Used to identify a  particular vhicle. Found in the format:      Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.
                {
                    // Width 3, at record columns 20 to 22. "1234" is stored as "123".
                    if (value.Length > 3)
                    {
                        _unitNum = value.Substring(0, 3);
                    }
                    else
                    {
                        _unitNum = this.GetAutoTrimmedField(value, 3);
                    }
                }
            }
        }


        /// <summary>
        /// 
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// 
        /// This property wraps the materialized member '_unitType' and performs validation
        /// 
        /// <code>UnitType</code>Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// Length of 1.<br />
        /// Field 2.
        /// 
        /// </summary>
        public string UnitType
        {
            //'--- Current Value Read As:  U.S. code for vehicle type.
            get { return _unitType; }
            set
            {
                //' Used to identify a  particular vhicle. Found in the format:      Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.
                {
                    // Width 1, at record column 23. Only the first character of a longer value is
                    // kept.
                    if (value.Length > 1)
                    {
                        _unitType = value.Substring(0, 1);
                    }
                    else
                    {
                        _unitType = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// 
        /// This property wraps the materialized member '_unitID' and performs validation
        /// 
        /// <code>UnitID</code>Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// Length of 2.<br />
        /// Field 3.
        /// 
        /// </summary>
        public string UnitID
        {
            //'--- Current Value Read As:  Identification designation for this vehicle
            get { return _unitID; }
            set
            {
                //' Used to identify a  particular vhicle. Found in the format:      Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.
                {
                    // Width 2, at record columns 24 and 25. "ABC" is stored as "AB".
                    if (value.Length > 2)
                    {
                        _unitID = value.Substring(0, 2);
                    }
                    else
                    {
                        _unitID = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds  Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// 
        /// This property wraps the materialized member '_unitOrder' and performs validation
        /// 
        /// <code>UnitOrder</code>Used to identify a  particular vhicle. Found in the format:       Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.<br />
        /// Length of 3.<br />
        /// Field 4.
        /// 
        /// </summary>
        public string UnitOrder
        {
            //'--- Current Value Read As:  Order in which crashed with others.  01=1st, 02=2nd, and so on.
            get { return _unitOrder; }
            set
            {
                //' Used to identify a  particular vhicle. Found in the format:      Number Type = Car, Triker Car; T = Truck;  N = INVALID NUMBER, and ID or Order.
                {
                    // Width 3, at record columns 26 to 28.
                    if (value.Length > 3)
                    {
                        _unitOrder = value.Substring(0, 3);
                    }
                    else
                    {
                        _unitOrder = this.GetAutoTrimmedField(value, 3);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Used when a generic animal is selected.  This is it's weight, color and sex.<br />
        /// 
        /// This property wraps the materialized member '_animalColorAndWeight' and performs validation
        /// 
        /// <code>AnimalColorAndWeight</code>Used when a generic animal is selected.  This is it's weight, color and sex.<br />
        /// Length of 45.<br />
        /// Field 5.
        /// 
        /// </summary>
        public string AnimalColorAndWeight
        {
            //'--- Current Value Read As:  blank
            get { return _animalColorAndWeight; }
            set
            {
                {
                    // Width 45, at record columns 29 to 73. A 50-character value loses its last 5
                    // characters.
                    if (value.Length > 45)
                    {
                        _animalColorAndWeight = value.Substring(0, 45);
                    }
                    else
                    {
                        _animalColorAndWeight = this.GetAutoTrimmedField(value, 45);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Animal's description taken from the animal list.<br />
        /// 
        /// This property wraps the materialized member '_animalDescription' and performs validation
        /// 
        /// <code>AnimalDescription</code>Animal's description taken from the animal list.<br />
        /// Length of 45.<br />
        /// Field 6.
        /// 
        /// </summary>
        public string AnimalDescription
        {
            //'--- Current Value Read As:  blank
            get { return _animalDescription; }
            set
            {
                {
                    // Width 45, at record columns 74 to 118, directly after AnimalColorAndWeight.
                    if (value.Length > 45)
                    {
                        _animalDescription = value.Substring(0, 45);
                    }
                    else
                    {
                        _animalDescription = this.GetAutoTrimmedField(value, 45);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Did Vehicle Catch Fire           K<br />
        /// 
        /// This property wraps the materialized member '_burned' and performs validation
        /// 
        /// <code>Burned</code>Did Vehicle Catch Fire           K<br />
        /// Length of 1.<br />
        /// Field 7.
        /// 
        /// </summary>
        public string Burned
        {
            //'--- Current Value Read As:  blank
            get { return _burned; }
            set
            {
                //'K  Did Vehicle Catch Fire
                {
                    // Width 1, at record column 119.
                    if (value.Length > 1)
                    {
                        _burned = value.Substring(0, 1);
                    }
                    else
                    {
                        _burned = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Commercial Motor Vehicle v = virginia code.<br />
        /// 
        /// This property wraps the materialized member '_cMV' and performs validation
        /// 
        /// <code>CMV</code>Commercial Motor Vehicle v = virginia code.<br />
        /// Length of 1.<br />
        /// Field 8.
        /// 
        /// </summary>
        public string CMV
        {
            //'--- Current Value Read As:  blank
            get { return _cMV; }
            set
            {
                //'v Commercial Motor Vehicle  (v = virginia code)
                {
                    // Width 1, at record column 120.
                    if (value.Length > 1)
                    {
                        _cMV = value.Substring(0, 1);
                    }
                    else
                    {
                        _cMV = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Contributing factors in this accident           D P S T<br />
        /// 
        /// This property wraps the materialized member '_contributingFactors' and performs validation
        /// 
        /// <code>ContributingFactors</code>Contributing factors in this accident           D P S T<br />
        /// Length of 2.<br />
        /// Field 9.
        /// 
        /// </summary>
        public string ContributingFactors
        {
            //'--- Current Value Read As:  blank
            get { return _contributingFactors; }
            set
            {
                //'D P S T  Contributing factors in this accident
                {
                    // Width 2, at record columns 121 and 122.
                    if (value.Length > 2)
                    {
                        _contributingFactors = value.Substring(0, 2);
                    }
                    else
                    {
                        _contributingFactors = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Driver distracted when the collision occured<br />
        /// 
        /// This property wraps the materialized member '_driverDistracted' and performs validation
        /// 
        /// <code>DriverDistracted</code>Driver distracted when the collision occured<br />
        /// Length of 1.<br />
        /// Field 10.
        /// 
        /// </summary>
        public string DriverDistracted
        {
            //'--- Current Value Read As:  blank
            get { return _driverDistracted; }
            set
            {
                //'Driver distracted when the collision occured
                {
                    // Width 1, at record column 123.
                    if (value.Length > 1)
                    {
                        _driverDistracted = value.Substring(0, 1);
                    }
                    else
                    {
                        _driverDistracted = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Was the emergency vehicle responding to a call<br />
        /// 
        /// This property wraps the materialized member '_emergencyVehicleRespondingToCall' and performs validation
        /// 
        /// <code>EmergencyVehicleRespondingToCall</code>Was the emergency vehicle responding to a call<br />
        /// Length of 1.<br />
        /// Field 11.
        /// 
        /// </summary>
        public string EmergencyVehicleRespondingToCall
        {
            //'--- Current Value Read As:  blank
            get { return _emergencyVehicleRespondingToCall; }
            set
            {
                //'Was the emergency vehicle responding to a call
                {
                    // Width 1, at record column 124.
                    if (value.Length > 1)
                    {
                        _emergencyVehicleRespondingToCall = value.Substring(0, 1);
                    }
                    else
                    {
                        _emergencyVehicleRespondingToCall = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Event #1<br />
        /// 
        /// This property wraps the materialized member '_event1' and performs validation
        /// 
        /// <code>Event1</code>Event #1<br />
        /// Length of 2.<br />
        /// Field 12.
        /// 
        /// </summary>
        public string Event1
        {
            //'--- Current Value Read As:  blank
            get { return _event1; }
            set
            {
                //'Event #1
                {
                    // Width 2, at record columns 125 and 126.
                    if (value.Length > 2)
                    {
                        _event1 = value.Substring(0, 2);
                    }
                    else
                    {
                        _event1 = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Event #2 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// 
        /// This property wraps the materialized member '_event2' and performs validation
        /// 
        /// <code>Event2</code>Event #2 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// Length of 2.<br />
        /// Field 13.
        /// 
        /// </summary>
        public string Event2
        {
            //'--- Current Value Read As:  blank
            get { return _event2; }
            set
            {
                //'Event #2 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table
                {
                    // Width 2, at record columns 127 and 128.
                    if (value.Length > 2)
                    {
                        _event2 = value.Substring(0, 2);
                    }
                    else
                    {
                        _event2 = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Event #3 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// 
        /// This property wraps the materialized member '_event3' and performs validation
        /// 
        /// <code>Event3</code>Event #3 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// Length of 2.<br />
        /// Field 14.
        /// 
        /// </summary>
        public string Event3
        {
            //'--- Current Value Read As:  blank
            get { return _event3; }
            set
            {
                //'Event #3 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table
                {
                    // Width 2, at record columns 129 and 130.
                    if (value.Length > 2)
                    {
                        _event3 = value.Substring(0, 2);
                    }
                    else
                    {
                        _event3 = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Event #4 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// 
        /// This property wraps the materialized member '_event4' and performs validation
        /// 
        /// <code>Event4</code>Event #4 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table<br />
        /// Length of 2.<br />
        /// Field 15.
        /// 
        /// </summary>
        public string Event4
        {
            //'--- Current Value Read As:  blank
            get { return _event4; }
            set
            {
                //'Event #4 : Shows only events 2-4 that have been explicity defined in the AGENCY_..._EVENT table
                {
                    // Width 2, at record columns 131 and 132.
                    if (value.Length > 2)
                    {
                        _event4 = value.Substring(0, 2);
                    }
                    else
                    {
                        _event4 = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Extent of damage<br />
        /// 
        /// This property wraps the materialized member '_extentOfDamage' and performs validation
        /// 
        /// <code>ExtentOfDamage</code>Extent of damage<br />
        /// Length of 1.<br />
        /// Field 16.
        /// 
        /// </summary>
        public string ExtentOfDamage
        {
            //'--- Current Value Read As:  blank
            get { return _extentOfDamage; }
            set
            {
                //'Extent of damage
                {
                    // Width 1, at record column 133.
                    if (value.Length > 1)
                    {
                        _extentOfDamage = value.Substring(0, 1);
                    }
                    else
                    {
                        _extentOfDamage = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds U.S. code.  Does car contain leavage or attach physical evidence of the hit&run<br />
        /// 
        /// This property wraps the materialized member '_hitAndRun' and performs validation
        /// 
        /// <code>HitAndRun</code>U.S. code.  Does car contain leavage or attach physical evidence of the hit&run<br />
        /// Length of 1.<br />
        /// Field 17.
        /// 
        /// </summary>
        public string HitAndRun
        {
            //'--- Current Value Read As:  blank
            get { return _hitAndRun; }
            set
            {
                //'U.S. code.  Does car contain leavage or attach physical evidence of the hit&run
                {
                    // Width 1, at record column 134.
                    if (value.Length > 1)
                    {
                        _hitAndRun = value.Substring(0, 1);
                    }
                    else
                    {
                        _hitAndRun = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  1st point of impact.<br />
        /// 
        /// This property wraps the materialized member '_initialImpactArea' and performs validation
        /// 
        /// <code>InitialImpactArea</code> 1st point of impact.<br />
        /// Length of 2.<br />
        /// Field 18.
        /// 
        /// </summary>
        public string InitialImpactArea
        {
            //'--- Current Value Read As:  1st Point of Impact.  Code alues are 00-12
            get { return _initialImpactArea; }
            set
            {
                //' 1st point of impact.
                {
                    // Width 2, at record columns 135 and 136.
                    if (value.Length > 2)
                    {
                        _initialImpactArea = value.Substring(0, 2);
                    }
                    else
                    {
                        _initialImpactArea = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Phone number of insureer (from PI#4, PI#5).  These are fixed fields that have been carried all this time.<br />
        /// 
        /// This property wraps the materialized member '_insurancePhone' and performs validation
        /// 
        /// <code>InsurancePhone</code>Phone number of insureer (from PI#4, PI#5).  These are fixed fields that have been carried all this time.<br />
        /// Length of 10.<br />
        /// Field 19.
        /// 
        /// </summary>
        public string InsurancePhone
        {
            //'--- Current Value Read As:  Insurance phone number.
            get { return _insurancePhone; }
            set
            {
                //'Phone number of insureer (from PI#4, PI#5).  These are fixed fields that have been carried all this time.
                {
                    // Width 10, at record columns 137 to 146. An 11-character value loses its last
                    // character, and no check is made on its content.
                    if (value.Length > 10)
                    {
                        _insurancePhone = value.Substring(0, 10);
                    }
                    else
                    {
                        _insurancePhone = this.GetAutoTrimmedField(value, 10);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds 1 = Yes, 0 = No, blank = unknown<br />
        /// 
        /// This property wraps the materialized member '_insuranceVerification' and performs validation
        /// 
        /// <code>InsuranceVerification</code>1 = Yes, 0 = No, blank = unknown<br />
        /// Length of 1.<br />
        /// Field 20.
        /// 
        /// </summary>
        public string InsuranceVerification
        {
            //'--- Current Value Read As:  blank
            get { return _insuranceVerification; }
            set
            {
                //'1 = Yes, 0 = No, blank = unknown
                {
                    // Width 1, at record column 147.
                    if (value.Length > 1)
                    {
                        _insuranceVerification = value.Substring(0, 1);
                    }
                    else
                    {
                        _insuranceVerification = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Default = State has changed this fromm P:public to A:autobahn.  Needs to be changed back<br />
        /// 
        /// This property wraps the materialized member '_legalSpeed' and performs validation
        /// 
        /// <code>LegalSpeed</code>Default = State has changed this fromm P:public to A:autobahn.  Needs to be changed back<br />
        /// Length of 2.<br />
        /// Field 21.
        /// 
        /// </summary>
        public string LegalSpeed
        {
            //'--- Current Value Read As:  blank
            get { return _legalSpeed; }
            set
            {
                //'Default = State has changed this fromm P:public to A:autobahn.
                {
                    // Width 2, at record columns 148 and 149.
                    if (value.Length > 2)
                    {
                        _legalSpeed = value.Substring(0, 2);
                    }
                    else
                    {
                        _legalSpeed = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds This carried over from 7.7B - i%m keeping it ç it may be useful<br />
        /// 
        /// This property wraps the materialized member '_location' and performs validation
        /// 
        /// <code>Location</code>This carried over from 7.7B - i%m keeping it ç it may be useful<br />
        /// Length of 2.<br />
        /// Field 22.
        /// 
        /// </summary>
        public string Location
        {
            //'--- Current Value Read As:  blank
            get { return _location; }
            set
            {
                //'I''m keeping it - Initial Point of Contact for this vehicle.
                {
                    // Width 2, at record columns 150 and 151.
                    if (value.Length > 2)
                    {
                        _location = value.Substring(0, 2);
                    }
                    else
                    {
                        _location = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Location of the most damaged area on vehicle.<br />
        /// 
        /// This property wraps the materialized member '_mostDamagedArea' and performs validation
        /// 
        /// <code>MostDamagedArea</code> Location of the most damaged area on vehicle.<br />
        /// Length of 2.<br />
        /// Field 23.
        /// 
        /// </summary>
        public string MostDamagedArea
        {
            //'--- Current Value Read As:  1st point of impact.  Code values are 00-12
            get { return _mostDamagedArea; }
            set
            {
                //' Location of the most damaged area on vehicle.
                {
                    // Width 2, at record columns 152 and 153.
                    if (value.Length > 2)
                    {
                        _mostDamagedArea = value.Substring(0, 2);
                    }
                    else
                    {
                        _mostDamagedArea = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Event that typically produces the greatest injury.<br />
        /// 
        /// This property wraps the materialized member '_mostHarmfulEvent' and performs validation
        /// 
        /// <code>MostHarmfulEvent</code> Event that typically produces the greatest injury.<br />
        /// Length of 2.<br />
        /// Field 24.
        /// 
        /// </summary>
        public string MostHarmfulEvent
        {
            //'--- Current Value Read As:  blank
            get { return _mostHarmfulEvent; }
            set
            {
                //' Event that typically produces the greatest injury.
                {
                    // Width 2, at record columns 154 and 155.
                    if (value.Length > 2)
                    {
                        _mostHarmfulEvent = value.Substring(0, 2);
                    }
                    else
                    {
                        _mostHarmfulEvent = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Number of occupants which includes the driver. If crash involves a bus, occupant number does not include passengers. Value is from 01-60.<br />
        /// 
        /// This property wraps the materialized member '_numOccupants' and performs validation
        /// 
        /// <code>NumOccupants</code> Number of occupants which includes the driver. If crash involves a bus, occupant number does not include passengers. Value is from 01-60.<br />
        /// Length of 2.<br />
        /// Field 25.
        /// 
        /// </summary>
        public string NumOccupants
        {
            //'--- Current Value Read As:  blank
            get { return _numOccupants; }
            set
            {
                //' Number of occupants which includes the driver. If crash involves a bus, occupant number does not include passengers. Value is from 01-60.
                {
                    // Width 2, at record columns 156 and 157. Padding goes on the right, so "1" is
                    // stored as "1 " when trimming is off, not as "01".
                    if (value.Length > 2)
                    {
                        _numOccupants = value.Substring(0, 2);
                    }
                    else
                    {
                        _numOccupants = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Carrying overdimensional cargo; including overhang or overlength of load. State code: O<br />
        /// 
        /// This property wraps the materialized member '_oversizedLoad' and performs validation
        /// 
        /// <code>OversizedLoad</code> Carrying overdimensional cargo; including overhang or overlength of load. State code: O<br />
        /// Length of 1.<br />
        /// Field 26.
        /// 
        /// </summary>
        public string OversizedLoad
        {
            //'--- Current Value Read As:  blank
            get { return _oversizedLoad; }
            set
            {
                //' Carrying overdimensional cargo; including overhang or overlength of load. State code: O
                {
                    // Width 1, at record column 158.
                    if (value.Length > 1)
                    {
                        _oversizedLoad = value.Substring(0, 1);
                    }
                    else
                    {
                        _oversizedLoad = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds T Text-messaging, E- used electronic device, w- using other devices<br />
        /// 
        /// This property wraps the materialized member '_phoneInUse' and performs validation
        /// 
        /// <code>PhoneInUse</code>T Text-messaging, E- used electronic device, w- using other devices<br />
        /// Length of 1.<br />
        /// Field 27.
        /// 
        /// </summary>
        public string PhoneInUse
        {
            //'--- Current Value Read As:  blank
            get { return _phoneInUse; }
            set
            {
                {
                    // Width 1, at record column 159.
                    if (value.Length > 1)
                    {
                        _phoneInUse = value.Substring(0, 1);
                    }
                    else
                    {
                        _phoneInUse = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds driver was engaged in use of phone - prime criteria to P0K<br />
        /// 
        /// This property wraps the materialized member '_phonePresent' and performs validation
        /// 
        /// <code>PhonePresent</code>driver was engaged in use of phone - prime criteria to P0K<br />
        /// Length of 1.<br />
        /// Field 28.
        /// 
        /// </summary>
        public string PhonePresent
        {
            //'--- Current Value Read As:  blank
            get { return _phonePresent; }
            set
            {
                //'driver was engaged in use of phone - prime criteria to P0K
                {
                    // Width 1, at record column 160.
                    if (value.Length > 1)
                    {
                        _phonePresent = value.Substring(0, 1);
                    }
                    else
                    {
                        _phonePresent = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Form of crash which is from 01 - 17.<br />
        /// 
        /// This property wraps the materialized member '_priorAction' and performs validation
        /// 
        /// <code>PriorAction</code> Form of crash which is from 01 - 17.<br />
        /// Length of 2.<br />
        /// Field 29.
        /// 
        /// </summary>
        public string PriorAction
        {
            //'--- Current Value Read As:  Prior Action of the vehicle just prior to the crash.  Reading a (blank) does not mean they left it blank.  It just
            //hasn't been entered yet.
            get { return _priorAction; }
            set
            {
                //' Form of crash which is from 01 - 17.
                {
                    // Width 2, at record columns 161 and 162.
                    if (value.Length > 2)
                    {
                        _priorAction = value.Substring(0, 2);
                    }
                    else
                    {
                        _priorAction = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds True Positive Removed by driver from roadway after crash; mechanical or no vehicle damages positive work flow.<br />
        /// 
        /// This property wraps the materialized member '_removedByDriver' and performs validation
        /// 
        /// <code>RemovedByDriver</code>True Positive Removed by driver from roadway after crash; mechanical or no vehicle damages positive work flow.<br />
        /// Length of 1.<br />
        /// Field 30.
        /// 
        /// </summary>
        public string RemovedByDriver
        {
            //'--- Current Value Read As:  blank
            get { return _removedByDriver; }
            set
            {
                //'A true positive Removed by driver from roadway after crash; mechanical or no vehicle damages positive work flow.
                // This data entry must be performed by someone.
                {
                    // Width 1, at record column 163.
                    if (value.Length > 1)
                    {
                        _removedByDriver = value.Substring(0, 1);
                    }
                    else
                    {
                        _removedByDriver = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Alignment of roadway at site of crash.<br />
        /// 
        /// This property wraps the materialized member '_roadAlignment' and performs validation
        /// 
        /// <code>RoadAlignment</code> Alignment of roadway at site of crash.<br />
        /// Length of 1.<br />
        /// Field 31.
        /// 
        /// </summary>
        public string RoadAlignment
        {
            //'--- Current Value Read As:  Alignment of roadway at site of the crash.
            // Reading a blank does not mean they left this blank, just that it hasn't been entered yet
            //in the Online phase.
            get { return _roadAlignment; }
            set
            {
                //' Alignment of roadway at site of crash.
                {
                    // Width 1, at record column 164.
                    if (value.Length > 1)
                    {
                        _roadAlignment = value.Substring(0, 1);
                    }
                    else
                    {
                        _roadAlignment = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Character of roadway at site of the crash.<br />
        /// 
        /// This property wraps the materialized member '_roadCharacter' and performs validation
        /// 
        /// <code>RoadCharacter</code> Character of roadway at site of the crash.<br />
        /// Length of 1.<br />
        /// Field 32.
        /// 
        /// </summary>
        public string RoadCharacter
        {
            //'--- Current Value Read As:  Character of roadway at time of the crash; straight, curve, hill, etc.   Some Next...Road...fields are
            //   never entered.  As a rule of the thumb, the left hand colum is Begin...,  the right hand is Next...,  the both fields
            //   carry identical data.
            get { return _roadCharacter; }
            set
            {
                //' Character of roadway at site of the crash.
                {
                    // Width 1, at record column 165.
                    if (value.Length > 1)
                    {
                        _roadCharacter = value.Substring(0, 1);
                    }
                    else
                    {
                        _roadCharacter = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds True if the road surface condition is not Dry<br />
        /// 
        /// This property wraps the materialized member '_roadSurfaceCondition' and performs validation
        /// 
        /// <code>RoadSurfaceCondition</code>True if the road surface condition is not Dry<br />
        /// Length of 2.<br />
        /// Field 33.
        /// 
        /// </summary>
        public string RoadSurfaceCondition
        {
            //'--- Current Value Read As:  Surface condition of roadway as recorded earlier.  Initially at the start of notation, some reports do not need
            // to see if this crash would be weather-related.  There are weather condition fields placed in here for that reason, especially
            // Property and Personal Injury matrix.
            get { return _roadSurfaceCondition; }
            set
            {
                //Was surface condition of roadway is any other than Dry
                {
                    // Width 2, at record columns 166 and 167.
                    if (value.Length > 2)
                    {
                        _roadSurfaceCondition = value.Substring(0, 2);
                    }
                    else
                    {
                        _roadSurfaceCondition = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Type of roadway surface at site of crash.  00-09.<br />
        /// 
        /// This property wraps the materialized member '_roadSurfaceType' and performs validation
        /// 
        /// <code>RoadSurfaceType</code> Type of roadway surface at site of crash.  00-09.<br />
        /// Length of 1.<br />
        /// Field 34.
        /// 
        /// </summary>
        public string RoadSurfaceType
        {
            //'--- Current Value Read As:  Surface type of the roadway at the time of the crash.
            get { return _roadSurfaceType; }
            set
            {
                //' Type of roadway surface at site of crash.  00-09.
                {
                    // Width 1, at record column 168. Only the first character of a longer value is
                    // kept.
                    if (value.Length > 1)
                    {
                        _roadSurfaceType = value.Substring(0, 1);
                    }
                    else
                    {
                        _roadSurfaceType = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Orientation of traffic flow on the roadway.<br />
        /// 
        /// This property wraps the materialized member '_roadwayOrientation' and performs validation
        /// 
        /// <code>RoadwayOrientation</code> Orientation of traffic flow on the roadway.<br />
        /// Length of 2.<br />
        /// Field 35.
        /// 
        /// </summary>
        public string RoadwayOrientation
        {
            //'--- Current Value Read As:  Orientation of the roadway at he time of the crash:  North,  South, East, West.
            // Reading a blank does not mean they left this blank, just that it hasn't been entered yet
            // in the Online phase.
            get { return _roadwayOrientation; }
            set
            {
                //' Orientation of traffic flow on the roadway.
                {
                    // Width 2, at record columns 169 and 170.
                    if (value.Length > 2)
                    {
                        _roadwayOrientation = value.Substring(0, 2);
                    }
                    else
                    {
                        _roadwayOrientation = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds True if the Vehicle Rolled over during the crash<br />
        /// 
        /// This property wraps the materialized member '_rolled' and performs validation
        /// 
        /// <code>Rolled</code>True if the Vehicle Rolled over during the crash<br />
        /// Length of 1.<br />
        /// Field 36.
        /// 
        /// </summary>
        public string Rolled
        {
            //'--- Current Value Read As:  blank
            get { return _rolled; }
            set
            {
                //'True if the Vehicle Rolled over during the crash
                {
                    // Width 1, at record column 171.
                    if (value.Length > 1)
                    {
                        _rolled = value.Substring(0, 1);
                    }
                    else
                    {
                        _rolled = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Safety equipment used by occupant of the vehicle involved in the crash.<br />
        /// 
        /// This property wraps the materialized member '_safetyEquipment' and performs validation
        /// 
        /// <code>SafetyEquipment</code> Safety equipment used by occupant of the vehicle involved in the crash.<br />
        /// Length of 1.<br />
        /// Field 37.
        /// 
        /// </summary>
        public string SafetyEquipment
        {
            //'--- Current Value Read As:  blank
            get { return _safetyEquipment; }
            set
            {
                //' Safety equipment used by occupant of the vehicle involved in the crash.
                {
                    // Width 1, at record column 172.
                    if (value.Length > 1)
                    {
                        _safetyEquipment = value.Substring(0, 1);
                    }
                    else
                    {
                        _safetyEquipment = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Function being performed by an unmanned vehicle. If Specific Type of Vehicle Not Stated Code is Applicable.<br />
        /// 
        /// This property wraps the materialized member '_specialFunction' and performs validation
        /// 
        /// <code>SpecialFunction</code> Function being performed by an unmanned vehicle. If Specific Type of Vehicle Not Stated Code is Applicable.<br />
        /// Length of 2.<br />
        /// Field 38.
        /// 
        /// </summary>
        public string SpecialFunction
        {
            //'--- Current Value Read As:  blank
            get { return _specialFunction; }
            set
            {
                //' Function being performed by an unmanned vehicle. If Specific Type of Vehicle Not Stated Code is Applicable.
                {
                    // Width 2, at record columns 173 and 174.
                    if (value.Length > 2)
                    {
                        _specialFunction = value.Substring(0, 2);
                    }
                    else
                    {
                        _specialFunction = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Unit Number of the striking vehicle when it plows into another vehicle.<br />
        /// 
        /// This property wraps the materialized member '_strikingUnitNum' and performs validation
        /// 
        /// <code>StrikingUnitNum</code> Unit Number of the striking vehicle when it plows into another vehicle.<br />
        /// Length of 2.<br />
        /// Field 39.
        /// 
        /// </summary>
        public string StrikingUnitNum
        {
            //'--- Current Value Read As:  blank
            get { return _strikingUnitNum; }
            set
            {
                //' Unit Number of the striking vehicle when it plows into another vehicle.
                {
                    // Width 2, at record columns 175 and 176.
                    if (value.Length > 2)
                    {
                        _strikingUnitNum = value.Substring(0, 2);
                    }
                    else
                    {
                        _strikingUnitNum = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Total number of thru lanes of traffic at the crash scene expressed in 06 format.<br />
        /// 
        /// This property wraps the materialized member '_totalLanes' and performs validation
        /// 
        /// <code>TotalLanes</code> Total number of thru lanes of traffic at the crash scene expressed in 06 format.<br />
        /// Length of 2.<br />
        /// Field 40.
        /// 
        /// </summary>
        public string TotalLanes
        {
            //'--- Current Value Read As:  blank
            get { return _totalLanes; }
            set
            {
                //' Number of lanes of total traffic.
                {
                    // Width 2, at record columns 177 and 178. "6" is stored as "6 ", so a leading
                    // zero must already be part of the value passed in.
                    if (value.Length > 2)
                    {
                        _totalLanes = value.Substring(0, 2);
                    }
                    else
                    {
                        _totalLanes = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Type of vehicle designating towage; e.g. truck, receiver hitch, etc.<br />
        /// 
        /// This property wraps the materialized member '_towedVehicleType' and performs validation
        /// 
        /// <code>TowedVehicleType</code> Type of vehicle designating towage; e.g. truck, receiver hitch, etc.<br />
        /// Length of 2.<br />
        /// Field 41.
        /// 
        /// </summary>
        public string TowedVehicleType
        {
            //'--- Current Value Read As:  blank
            get { return _towedVehicleType; }
            set
            {
                //' Type of vehilce designating towage; e.g. truck, receiver hitch, etc.
                {
                    // Width 2, at record columns 179 and 180.
                    if (value.Length > 2)
                    {
                        _towedVehicleType = value.Substring(0, 2);
                    }
                    else
                    {
                        _towedVehicleType = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Traffic control or device in place at the crash site.<br />
        /// 
        /// This property wraps the materialized member '_trafficControl' and performs validation
        /// 
        /// <code>TrafficControl</code> Traffic control or device in place at the crash site.<br />
        /// Length of 2.<br />
        /// Field 42.
        /// 
        /// </summary>
        public string TrafficControl
        {
            //'--- Current Value Read As:  blank
            get { return _trafficControl; }
            set
            {
                //' Traffic control or device in place at the crash site.
                {
                    // Width 2, at record columns 181 and 182.
                    if (value.Length > 2)
                    {
                        _trafficControl = value.Substring(0, 2);
                    }
                    else
                    {
                        _trafficControl = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Access control of roadway at site of crash. (A, D, R, N)<br />
        /// 
        /// This property wraps the materialized member '_trafficway' and performs validation
        /// 
        /// <code>Trafficway</code> Access control of roadway at site of crash. (A, D, R, N)<br />
        /// Length of 1.<br />
        /// Field 43.
        /// 
        /// </summary>
        public string Trafficway
        {
            //'--- Current Value Read As:  blank
            get { return _trafficway; }
            set
            {
                //' Access control of roadway at site of crash. (A, D, R, N)
                {
                    // Width 1, at record column 183.
                    if (value.Length > 1)
                    {
                        _trafficway = value.Substring(0, 1);
                    }
                    else
                    {
                        _trafficway = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds U = Underride O = Override  Space = N/A (ACCIDENT.CAR_TOTALS  is set to 0 if it does not exist )<br />
        /// 
        /// This property wraps the materialized member '_underrideOverride' and performs validation
        /// 
        /// <code>UnderrideOverride</code>U = Underride O = Override  Space = N/A (ACCIDENT.CAR_TOTALS  is set to 0 if it does not exist )<br />
        /// Length of 1.<br />
        /// Field 44.
        /// 
        /// </summary>
        public string UnderrideOverride
        {
            //'--- Current Value Read As:  blank
            get { return _underrideOverride; }
            set
            {
                {
                    // Width 1, at record column 184.
                    if (value.Length > 1)
                    {
                        _underrideOverride = value.Substring(0, 1);
                    }
                    else
                    {
                        _underrideOverride = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Condition of the vehicle at the time immediately prior to the crash including any inoperability issues.<br />
        /// 
        /// This property wraps the materialized member '_vehicleCondition' and performs validation
        /// 
        /// <code>VehicleCondition</code> Condition of the vehicle at the time immediately prior to the crash including any inoperability issues.<br />
        /// Length of 2.<br />
        /// Field 45.
        /// 
        /// </summary>
        public string VehicleCondition
        {
            //'--- Current Value Read As:  Condition of the vehicle at the time immediately prior to the crash including any inoperability issues.
            get { return _vehicleCondition; }
            set
            {
                //' Condition of the vehicle at the time immediately prior to the crash including any inoperability issues.
                {
                    // Width 2, at record columns 185 and 186.
                    if (value.Length > 2)
                    {
                        _vehicleCondition = value.Substring(0, 2);
                    }
                    else
                    {
                        _vehicleCondition = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Vehicle body type.<br />
        /// 
        /// This property wraps the materialized member '_vehicleConfiguration' and performs validation
        /// 
        /// <code>VehicleConfiguration</code> Vehicle body type.<br />
        /// Length of 2.<br />
        /// Field 46.
        /// 
        /// </summary>
        public string VehicleConfiguration
        {
            //'--- Current Value Read As:  blank
            get { return _vehicleConfiguration; }
            set
            {
                {
                    // Width 2, at record columns 187 and 188.
                    if (value.Length > 2)
                    {
                        _vehicleConfiguration = value.Substring(0, 2);
                    }
                    else
                    {
                        _vehicleConfiguration = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Was vehicle towed from the scene<br />
        /// 
        /// This property wraps the materialized member '_vehicleRemoval' and performs validation
        /// 
        /// <code>VehicleRemoval</code> Was vehicle towed from the scene<br />
        /// Length of 1.<br />
        /// Field 47.
        /// 
        /// </summary>
        public string VehicleRemoval
        {
            get { return _vehicleRemoval; }
            set
            {
                {
                    // Width 1, at record column 189.
                    if (value.Length > 1)
                    {
                        _vehicleRemoval = value.Substring(0, 1);
                    }
                    else
                    {
                        _vehicleRemoval = this.GetAutoTrimmedField(value, 1);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Was forward visibility obscured from drivers view by weather, glare, other vehicle parts, etc.<br />
        /// 
        /// This property wraps the materialized member '_visibilityObscured' and performs validation
        /// 
        /// <code>VisibilityObscured</code> Was forward visibility obscured from drivers view by weather, glare, other vehicle parts, etc.<br />
        /// Length of 2.<br />
        /// Field 48.
        /// 
        /// </summary>
        public string VisibilityObscured
        {
            //'--- Current Value Read As:  blank
            get { return _visibilityObscured; }
            set
            {
                //' Was forward visibility obscured from drivers view by weather, glare, other vehicle parts, etc.
                {
                    // Width 2, at record columns 190 and 191.
                    if (value.Length > 2)
                    {
                        _visibilityObscured = value.Substring(0, 2);
                    }
                    else
                    {
                        _visibilityObscured = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Defensive Defensive Action; Defensive Verb; etc.<br />
        /// 
        /// This property wraps the materialized member '_whatVehicleDid' and performs validation
        /// 
        /// <code>WhatVehicleDid</code>Defensive Defensive Action; Defensive Verb; etc.<br />
        /// Length of 2.<br />
        /// Field 49.
        /// 
        /// </summary>
        public string WhatVehicleDid
        {
            //'--- Current Value Read As:  blank
            get { return _whatVehicleDid; }
            set
            {
                //'What did the vehicle do defensively
                {
                    // Width 2, at record columns 192 and 193.
                    if (value.Length > 2)
                    {
                        _whatVehicleDid = value.Substring(0, 2);
                    }
                    else
                    {
                        _whatVehicleDid = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        /// Property holds Intended Intended Action; Intended Verb; etc.<br />
        /// 
        /// This property wraps the materialized member '_whatVehicleWasGoingToDo' and performs validation
        /// 
        /// <code>WhatVehicleWasGoingToDo</code>Intended Intended Action; Intended Verb; etc.<br />
        /// Length of 2.<br />
        /// Field 50.
        /// 
        /// </summary>
        public string WhatVehicleWasGoingToDo
        {
            //'--- Current Value Read As:  blank
            get { return _whatVehicleWasGoingToDo; }
            set
            {
                //'What the vehicle intended to do via maneuver or action
                {
                    // Width 2, at record columns 194 and 195.
                    if (value.Length > 2)
                    {
                        _whatVehicleWasGoingToDo = value.Substring(0, 2);
                    }
                    else
                    {
                        _whatVehicleWasGoingToDo = this.GetAutoTrimmedField(value, 2);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Date a record is created<br />
        /// 
        /// This property wraps the materialized member '_createdDate' and performs validation
        /// 
        /// <code>CreatedDate</code> Date a record is created<br />
        /// Length of 8.<br />
        /// Field 51.
        /// 
        /// </summary>
        public string CreatedDate
        {
            //'--- Current Value Read As:  Date a record is Created
            get { return _createdDate; }
            set
            {
                //' Date a record is created
                {
                    // Width 8, at record columns 196 to 203. A longer value keeps its first 8
                    // characters, and its content is not checked.
                    if (value.Length > 8)
                    {
                        _createdDate = value.Substring(0, 8);
                    }
                    else
                    {
                        _createdDate = this.GetAutoTrimmedField(value, 8);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  Time a record is created<br />
        /// 
        /// This property wraps the materialized member '_createdTime' and performs validation
        /// 
        /// <code>CreatedTime</code> Time a record is created<br />
        /// Length of 4.<br />
        /// Field 52.
        /// 
        /// </summary>
        public string CreatedTime
        {
            //'--- Current Value Read As:  Time a record is Created
            get { return _createdTime; }
            set
            {
                //' Time a record is created
                {
                    // Width 4, at record columns 204 to 207.
                    if (value.Length > 4)
                    {
                        _createdTime = value.Substring(0, 4);
                    }
                    else
                    {
                        _createdTime = this.GetAutoTrimmedField(value, 4);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  The login id of the user who created a record<br />
        /// 
        /// This property wraps the materialized member '_createdID' and performs validation
        /// 
        /// <code>CreatedID</code> The login id of the user who created a record<br />
        /// Length of 7.<br />
        /// Field 53.
        /// 
        /// </summary>
        public string CreatedID
        {
            //'--- Current Value Read As:  User identify who Created the record
            get { return _createdID; }
            set
            {
                //' The login id of the user who created a record
                {
                    // Width 7, at record columns 208 to 214. An 8-character id loses its last
                    // character.
                    if (value.Length > 7)
                    {
                        _createdID = value.Substring(0, 7);
                    }
                    else
                    {
                        _createdID = this.GetAutoTrimmedField(value, 7);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  The date a record was modified<br />
        /// 
        /// This property wraps the materialized member '_modifiedDate' and performs validation
        /// 
        /// <code>ModifiedDate</code> The date a record was modified<br />
        /// Length of 8.<br />
        /// Field 54.
        /// 
        /// </summary>
        public string ModifiedDate
        {
            //'--- Current Value Read As:  Date a record is Modified
            get { return _modifiedDate; }
            set
            {
                //' The date a record was modified
                {
                    // Width 8, at record columns 215 to 222.
                    if (value.Length > 8)
                    {
                        _modifiedDate = value.Substring(0, 8);
                    }
                    else
                    {
                        _modifiedDate = this.GetAutoTrimmedField(value, 8);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  The time a record was modified<br />
        /// 
        /// This property wraps the materialized member '_modifiedTime' and performs validation
        /// 
        /// <code>ModifiedTime</code> The time a record was modified<br />
        /// Length of 4.<br />
        /// Field 55.
        /// 
        /// </summary>
        public string ModifiedTime
        {
            //'--- Current Value Read As:  Time a record is Modified
            get { return _modifiedTime; }
            set
            {
                // The time a record was modified
                {
                    // Width 4, at record columns 223 to 226.
                    if (value.Length > 4)
                    {
                        _modifiedTime = value.Substring(0, 4);
                    }
                    else
                    {
                        _modifiedTime = this.GetAutoTrimmedField(value, 4);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds  The login id of the user who modified a record<br />
        /// 
        /// This property wraps the materialized member '_modifiedID' and performs validation
        /// 
        /// <code>ModifiedID</code> The login id of the user who modified a record<br />
        /// Length of 7.<br />
        /// Field 56.
        /// 
        /// </summary>
        public string ModifiedID
        {
            //'--- Current Value Read As:  User identify who Modified the record
            get { return _modifiedID; }
            set
            {
                //'The login id of the user who modified a record
                {
                    // Width 7, at record columns 227 to 233.
                    if (value.Length > 7)
                    {
                        _modifiedID = value.Substring(0, 7);
                    }
                    else
                    {
                        _modifiedID = this.GetAutoTrimmedField(value, 7);
                    }

                }
            }
        }


        /// <summary>
        /// 
        ///  Property holds N/A.  Originally used as a left-justified(?) animal number<br />
        /// 
        /// This property wraps the materialized member '_filler' and performs validation
        /// 
        /// <code>Filler</code> N/A.  Originally used as a left-justified(?) animal number<br />
        /// Length of 100.<br />
        /// Field 57.
        /// 
        /// </summary>
        public string Filler
        {
            //'--- Current Value Read As:  N005
            get { return _filler; }
            set
            {
                // N/A
                {
                    // Width 100, at record columns 234 to 333, the end of the record. 234 + 100
                    // gives the 334-character record length.
                    if (value.Length > 100)
                    {
                        _filler = value.Substring(0, 100);
                    }
                    else
                    {
                        _filler = this.GetAutoTrimmedField(value, 100);
                    }

                }
            }
        }



        /// <summary>
        /// Every field starts as string.Empty, not padded, even with AutoTrimFields off. Padding
        /// appears only once a field is set. tRecBuffer still reads as 334 spaces, because the
        /// builder pads each field.
        /// </summary>
        public AcOKVeh2()
            : base()
        {
        }


        /// <summary>
        ///Implement IDisposable.
        ///<remarks>
        ///Do  not make this method Virtual.
        ///A derived class should not be able To override this method.
        ///</remarks>
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) only records that disposal took place. No member checks _disposed, so
            // the record stays readable and writable afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///Dispose(bool disposing) executes in two distinct scenarios.
        ///If disposing equals true, the method has been called directly
        ///or indirectly by a user's code. Managed and unmanaged resources
        ///can be disposed.
        ///If disposing equals false, the method has been called by the
        ///runtime from inside the finalizer and you should Not reference
        ///other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            //'Check To see If Dispose has already been called.
            if (! _disposed)
            {
                // A second call finds the flag already set and does nothing.
                _disposed = true;
            }
        }


        /// <summary>
        /// returns the name of the field at the passed in position
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            {//Beging Select Case
                // Numbers follow the record's left-to-right order. tFieldByName,
                // tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue use the
                // same numbering, so all of them must change together.
                switch (fieldNumber)
                {
                    case 0:
                        return "AccidentNum";
                    case 1:
                        return "UnitNum";
                    case 2:
                        return "UnitType";
                    case 3:
                        return "UnitID";
                    case 4:
                        return "UnitOrder";
                    case 5:
                        return "AnimalColorAndWeight";
                    case 6:
                        return "AnimalDescription";
                    case 7:
                        return "Burned";
                    case 8:
                        return "CMV";
                    case 9:
                        return "ContributingFactors";
                    case 10:
                        return "DriverDistracted";
                    case 11:
                        return "EmergencyVehicleRespondingToCall";
                    case 12:
                        return "Event1";
                    case 13:
                        return "Event2";
                    case 14:
                        return "Event3";
                    case 15:
                        return "Event4";
                    case 16:
                        return "ExtentOfDamage";
                    case 17:
                        return "HitAndRun";
                    case 18:
                        return "InitialImpactArea";
                    case 19:
                        return "InsurancePhone";
                    case 20:
                        return "InsuranceVerification";
                    case 21:
                        return "LegalSpeed";
                    case 22:
                        return "Location";
                    case 23:
                        return "MostDamagedArea";
                    case 24:
                        return "MostHarmfulEvent";
                    case 25:
                        return "NumOccupants";
                    case 26:
                        return "OversizedLoad";
                    case 27:
                        return "PhoneInUse";
                    case 28:
                        return "PhonePresent";
                    case 29:
                        return "PriorAction";
                    case 30:
                        return "RemovedByDriver";
                    case 31:
                        return "RoadAlignment";
                    case 32:
                        return "RoadCharacter";
                    case 33:
                        return "RoadSurfaceCondition";
                    case 34:
                        return "RoadSurfaceType";
                    case 35:
                        return "RoadwayOrientation";
                    case 36:
                        return "Rolled";
                    case 37:
                        return "SafetyEquipment";
                    case 38:
                        return "SpecialFunction";
                    case 39:
                        return "StrikingUnitNum";
                    case 40:
                        return "TotalLanes";
                    case 41:
                        return "TowedVehicleType";
                    case 42:
                        return "TrafficControl";
                    case 43:
                        return "Trafficway";
                    case 44:
                        return "UnderrideOverride";
                    case 45:
                        return "VehicleCondition";
                    case 46:
                        return "VehicleConfiguration";
                    case 47:
                        return "VehicleRemoval";
                    case 48:
                        return "VisibilityObscured";
                    case 49:
                        return "WhatVehicleDid";
                    case 50:
                        return "WhatVehicleWasGoingToDo";
                    case 51:
                        return "CreatedDate";
                    case 52:
                        return "CreatedTime";
                    case 53:
                        return "CreatedID";
                    case 54:
                        return "ModifiedDate";
                    case 55:
                        return "ModifiedTime";
                    case 56:
                        return "ModifiedID";
                    case 57:
                        return "Filler";
                    default:
                        // Outside 0 to 57 the name is an empty string.
                        return "";
                }
            }//End Select
        }

        /// <summary>
        /// returns the field number when passed in the field name
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public System.Int16 tFieldByName(string fieldName)
        {
            {//Beging Select Case
               // Matching is exact and case-sensitive against the property names, so "accidentNum"
               // is not found.
               switch (fieldName)
                {
                    case "AccidentNum":
                        return 0;
                    case "UnitNum":
                        return 1;
                    case "UnitType":
                        return 2;
                    case "UnitID":
                        return 3;
                    case "UnitOrder":
                        return 4;
                    case "AnimalColorAndWeight":
                        return 5;
                    case "AnimalDescription":
                        return 6;
                    case "Burned":
                        return 7;
                    case "CMV":
                        return 8;
                    case "ContributingFactors":
                        return 9;
                    case "DriverDistracted":
                        return 10;
                    case "EmergencyVehicleRespondingToCall":
                        return 11;
                    case "Event1":
                        return 12;
                    case "Event2":
                        return 13;
                    case "Event3":
                        return 14;
                    case "Event4":
                        return 15;
                    case "ExtentOfDamage":
                        return 16;
                    case "HitAndRun":
                        return 17;
                    case "InitialImpactArea":
                        return 18;
                    case "InsurancePhone":
                        return 19;
                    case "InsuranceVerification":
                        return 20;
                    case "LegalSpeed":
                        return 21;
                    case "Location":
                        return 22;
                    case "MostDamagedArea":
                        return 23;
                    case "MostHarmfulEvent":
                        return 24;
                    case "NumOccupants":
                        return 25;
                    case "OversizedLoad":
                        return 26;
                    case "PhoneInUse":
                        return 27;
                    case "PhonePresent":
                        return 28;
                    case "PriorAction":
                        return 29;
                    case "RemovedByDriver":
                        return 30;
                    case "RoadAlignment":
                        return 31;
                    case "RoadCharacter":
                        return 32;
                    case "RoadSurfaceCondition":
                        return 33;
                    case "RoadSurfaceType":
                        return 34;
                    case "RoadwayOrientation":
                        return 35;
                    case "Rolled":
                        return 36;
                    case "SafetyEquipment":
                        return 37;
                    case "SpecialFunction":
                        return 38;
                    case "StrikingUnitNum":
                        return 39;
                    case "TotalLanes":
                        return 40;
                    case "TowedVehicleType":
                        return 41;
                    case "TrafficControl":
                        return 42;
                    case "Trafficway":
                        return 43;
                    case "UnderrideOverride":
                        return 44;
                    case "VehicleCondition":
                        return 45;
                    case "VehicleConfiguration":
                        return 46;
                    case "VehicleRemoval":
                        return 47;
                    case "VisibilityObscured":
                        return 48;
                    case "WhatVehicleDid":
                        return 49;
                    case "WhatVehicleWasGoingToDo":
                        return 50;
                    case "CreatedDate":
                        return 51;
                    case "CreatedTime":
                        return 52;
                    case "CreatedID":
                        return 53;
                    case "ModifiedDate":
                        return 54;
                    case "ModifiedTime":
                        return 55;
                    case "ModifiedID":
                        return 56;
                    case "Filler":
                        return 57;
                    default:
                        // -1 marks an unknown name. Passed on to the other lookups it gives an
                        // empty name or value, a length of 0 and a start of 0.
                        return -1;
                }
            }//End Select
        }


        /// <summary>
        /// returns the field start position based on the passed in field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public System.Int16 tFieldStartPosition(short fieldNumber)
        {
            {//Beging Select Case
                // Positions are 0-based, and each one equals the sum of the widths before it. For
                // example, field 5 starts at 29 = 20 + 3 + 1 + 2 + 3. The build and split code
                // never reads this table, so a changed width must be carried into it by hand.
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
                        return 26;
                    case 5:
                        return 29;
                    case 6:
                        return 74;
                    case 7:
                        return 119;
                    case 8:
                        return 120;
                    case 9:
                        return 121;
                    case 10:
                        return 123;
                    case 11:
                        return 124;
                    case 12:
                        return 125;
                    case 13:
                        return 127;
                    case 14:
                        return 129;
                    case 15:
                        return 131;
                    case 16:
                        return 133;
                    case 17:
                        return 134;
                    case 18:
                        return 135;
                    case 19:
                        // 137 + 10 = 147, which is where InsuranceVerification starts.
                        return 137;
                    case 20:
                        return 147;
                    case 21:
                        return 148;
                    case 22:
                        return 150;
                    case 23:
                        return 152;
                    case 24:
                        return 154;
                    case 25:
                        return 156;
                    case 26:
                        return 158;
                    case 27:
                        return 159;
                    case 28:
                        return 160;
                    case 29:
                        return 161;
                    case 30:
                        return 163;
                    case 31:
                        return 164;
                    case 32:
                        return 165;
                    case 33:
                        return 166;
                    case 34:
                        return 168;
                    case 35:
                        return 169;
                    case 36:
                        return 171;
                    case 37:
                        return 172;
                    case 38:
                        return 173;
                    case 39:
                        return 175;
                    case 40:
                        return 177;
                    case 41:
                        return 179;
                    case 42:
                        return 181;
                    case 43:
                        return 183;
                    case 44:
                        return 184;
                    case 45:
                        return 185;
                    case 46:
                        return 187;
                    case 47:
                        return 189;
                    case 48:
                        return 190;
                    case 49:
                        return 192;
                    case 50:
                        return 194;
                    case 51:
                        return 196;
                    case 52:
                        return 204;
                    case 53:
                        return 208;
                    case 54:
                        return 215;
                    case 55:
                        return 223;
                    case 56:
                        return 227;
                    case 57:
                        // 234 + 100 = 334, the fixed record length, so no field lies beyond
                        // Filler.
                        return 234;
                    default:
                        // An unknown number also gives 0, the same result as field 0. Check the
                        // number against tFieldCount before relying on this value.
                        return 0;
                }
            }//End Select
        }

        /// <summary>
        /// returns the length of this fields based on the passed in field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            {//Beging Select Case
                // These widths must match the cut length in each property setter and must add up
                // to tFixedRecLen (334). Both the record builder and the splitter step through the
                // record by these widths alone.
                switch (fieldNumber)
                {
                    case 0:
                        return 20;
                    case 1:
                        return 3;
                    case 2:
                        return 1;
                    case 3:
                        return 2;
                    case 4:
                        return 3;
                    case 5:
                        return 45;
                    case 6:
                        return 45;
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
                        return 2;
                    case 13:
                        return 2;
                    case 14:
                        return 2;
                    case 15:
                        return 2;
                    case 16:
                        return 1;
                    case 17:
                        return 1;
                    case 18:
                        return 2;
                    case 19:
                        return 10;
                    case 20:
                        return 1;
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
                        return 1;
                    case 27:
                        return 1;
                    case 28:
                        return 1;
                    case 29:
                        return 2;
                    case 30:
                        return 1;
                    case 31:
                        return 1;
                    case 32:
                        return 1;
                    case 33:
                        return 2;
                    case 34:
                        return 1;
                    case 35:
                        return 2;
                    case 36:
                        return 1;
                    case 37:
                        return 1;
                    case 38:
                        return 2;
                    case 39:
                        return 2;
                    case 40:
                        return 2;
                    case 41:
                        return 2;
                    case 42:
                        return 2;
                    case 43:
                        return 1;
                    case 44:
                        return 1;
                    case 45:
                        return 2;
                    case 46:
                        return 2;
                    case 47:
                        return 1;
                    case 48:
                        return 2;
                    case 49:
                        return 2;
                    case 50:
                        return 2;
                    case 51:
                        return 8;
                    case 52:
                        return 4;
                    case 53:
                        return 7;
                    case 54:
                        return 8;
                    case 55:
                        return 4;
                    case 56:
                        return 7;
                    case 57:
                        return 100;
                    default:
                        // An unknown number gives 0. GetField treats a width of 0 or less as "the
                        // rest of the record".
                        return 0;
                }
            }//End Select
        }

        /// <summary>
        /// returns the field value of the requested field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            {//Beging Select Case
                // This returns the stored value, which has full width only when AutoTrimFields is
                // off. A new object returns an empty string for each field until that field is
                // set.
                switch (fieldNumber)
                {
                    case 0:
                        return AccidentNum;
                    case 1:
                        return UnitNum;
                    case 2:
                        return UnitType;
                    case 3:
                        return UnitID;
                    case 4:
                        return UnitOrder;
                    case 5:
                        return AnimalColorAndWeight;
                    case 6:
                        return AnimalDescription;
                    case 7:
                        return Burned;
                    case 8:
                        return CMV;
                    case 9:
                        return ContributingFactors;
                    case 10:
                        return DriverDistracted;
                    case 11:
                        return EmergencyVehicleRespondingToCall;
                    case 12:
                        return Event1;
                    case 13:
                        return Event2;
                    case 14:
                        return Event3;
                    case 15:
                        return Event4;
                    case 16:
                        return ExtentOfDamage;
                    case 17:
                        return HitAndRun;
                    case 18:
                        return InitialImpactArea;
                    case 19:
                        return InsurancePhone;
                    case 20:
                        return InsuranceVerification;
                    case 21:
                        return LegalSpeed;
                    case 22:
                        return Location;
                    case 23:
                        return MostDamagedArea;
                    case 24:
                        return MostHarmfulEvent;
                    case 25:
                        return NumOccupants;
                    case 26:
                        return OversizedLoad;
                    case 27:
                        return PhoneInUse;
                    case 28:
                        return PhonePresent;
                    case 29:
                        return PriorAction;
                    case 30:
                        return RemovedByDriver;
                    case 31:
                        return RoadAlignment;
                    case 32:
                        return RoadCharacter;
                    case 33:
                        return RoadSurfaceCondition;
                    case 34:
                        return RoadSurfaceType;
                    case 35:
                        return RoadwayOrientation;
                    case 36:
                        return Rolled;
                    case 37:
                        return SafetyEquipment;
                    case 38:
                        return SpecialFunction;
                    case 39:
                        return StrikingUnitNum;
                    case 40:
                        return TotalLanes;
                    case 41:
                        return TowedVehicleType;
                    case 42:
                        return TrafficControl;
                    case 43:
                        return Trafficway;
                    case 44:
                        return UnderrideOverride;
                    case 45:
                        return VehicleCondition;
                    case 46:
                        return VehicleConfiguration;
                    case 47:
                        return VehicleRemoval;
                    case 48:
                        return VisibilityObscured;
                    case 49:
                        return WhatVehicleDid;
                    case 50:
                        return WhatVehicleWasGoingToDo;
                    case 51:
                        return CreatedDate;
                    case 52:
                        return CreatedTime;
                    case 53:
                        return CreatedID;
                    case 54:
                        return ModifiedDate;
                    case 55:
                        return ModifiedTime;
                    case 56:
                        return ModifiedID;
                    case 57:
                        return Filler;
                    default:
                        return "";
                }
            }//End Select
        }

        /// <summary>
        /// sets the passed in field value based on the field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            {//Beging Select Case
                // Values go through the property setters, so they are cut to the field width and
                // then padded or trimmed. A null value throws there. An unknown number is ignored
                // without any error.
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
                        UnitID = fieldValue;
                        break;
                    case 4:
                        UnitOrder = fieldValue;
                        break;
                    case 5:
                        AnimalColorAndWeight = fieldValue;
                        break;
                    case 6:
                        AnimalDescription = fieldValue;
                        break;
                    case 7:
                        Burned = fieldValue;
                        break;
                    case 8:
                        CMV = fieldValue;
                        break;
                    case 9:
                        ContributingFactors = fieldValue;
                        break;
                    case 10:
                        DriverDistracted = fieldValue;
                        break;
                    case 11:
                        EmergencyVehicleRespondingToCall = fieldValue;
                        break;
                    case 12:
                        Event1 = fieldValue;
                        break;
                    case 13:
                        Event2 = fieldValue;
                        break;
                    case 14:
                        Event3 = fieldValue;
                        break;
                    case 15:
                        Event4 = fieldValue;
                        break;
                    case 16:
                        ExtentOfDamage = fieldValue;
                        break;
                    case 17:
                        HitAndRun = fieldValue;
                        break;
                    case 18:
                        InitialImpactArea = fieldValue;
                        break;
                    case 19:
                        InsurancePhone = fieldValue;
                        break;
                    case 20:
                        InsuranceVerification = fieldValue;
                        break;
                    case 21:
                        LegalSpeed = fieldValue;
                        break;
                    case 22:
                        Location = fieldValue;
                        break;
                    case 23:
                        MostDamagedArea = fieldValue;
                        break;
                    case 24:
                        MostHarmfulEvent = fieldValue;
                        break;
                    case 25:
                        NumOccupants = fieldValue;
                        break;
                    case 26:
                        OversizedLoad = fieldValue;
                        break;
                    case 27:
                        PhoneInUse = fieldValue;
                        break;
                    case 28:
                        PhonePresent = fieldValue;
                        break;
                    case 29:
                        PriorAction = fieldValue;
                        break;
                    case 30:
                        RemovedByDriver = fieldValue;
                        break;
                    case 31:
                        RoadAlignment = fieldValue;
                        break;
                    case 32:
                        RoadCharacter = fieldValue;
                        break;
                    case 33:
                        RoadSurfaceCondition = fieldValue;
                        break;
                    case 34:
                        RoadSurfaceType = fieldValue;
                        break;
                    case 35:
                        RoadwayOrientation = fieldValue;
                        break;
                    case 36:
                        Rolled = fieldValue;
                        break;
                    case 37:
                        SafetyEquipment = fieldValue;
                        break;
                    case 38:
                        SpecialFunction = fieldValue;
                        break;
                    case 39:
                        StrikingUnitNum = fieldValue;
                        break;
                    case 40:
                        TotalLanes = fieldValue;
                        break;
                    case 41:
                        TowedVehicleType = fieldValue;
                        break;
                    case 42:
                        TrafficControl = fieldValue;
                        break;
                    case 43:
                        Trafficway = fieldValue;
                        break;
                    case 44:
                        UnderrideOverride = fieldValue;
                        break;
                    case 45:
                        VehicleCondition = fieldValue;
                        break;
                    case 46:
                        VehicleConfiguration = fieldValue;
                        break;
                    case 47:
                        VehicleRemoval = fieldValue;
                        break;
                    case 48:
                        VisibilityObscured = fieldValue;
                        break;
                    case 49:
                        WhatVehicleDid = fieldValue;
                        break;
                    case 50:
                        WhatVehicleWasGoingToDo = fieldValue;
                        break;
                    case 51:
                        CreatedDate = fieldValue;
                        break;
                    case 52:
                        CreatedTime = fieldValue;
                        break;
                    case 53:
                        CreatedID = fieldValue;
                        break;
                    case 54:
                        ModifiedDate = fieldValue;
                        break;
                    case 55:
                        ModifiedTime = fieldValue;
                        break;
                    case 56:
                        ModifiedID = fieldValue;
                        break;
                    case 57:
                        Filler = fieldValue;
                        break;
                }
            }//End Select
        }


        /// <summary>
        /// clears the byte array based record
        /// </summary>
        public void tClearRec()
        {
            System.Int16 I;

            {
                var withBlock = this;
                // The loop runs 0 to 57, which are exactly the numbers tSetFieldValue handles.
                for (I = 0; I <= withBlock.tFieldCount - 1; I++)
                {
                    // The empty string goes through the property setters. It therefore becomes all
                    // spaces at full width when AutoTrimFields is off, and stays empty when it is
                    // on. Either way the cleared record builds to 334 spaces.
                    withBlock.tSetFieldValue(I, "");
                }
            }
        }

        /// <summary>
        /// clones the src record to this record
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            //'---
            try
            {
                // A null source, a source of another type and any exception all end with this
                // record cleared. This record is never left as it was before the call.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or the assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // This copies through the 334-character string rather than field by field,
                        // so the copy is stored in this object's AutoTrimFields mode, not the
                        // source's. Reading the source's tRecBuffer also rebuilds the source's own
                        // working buffer.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Splitting an empty string sets every field to empty. Each field is then
                        // padded to its full width unless trimming is on.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
                //'---
            }
            catch
            {
                // Reflection failures end up here as well. One example is a same-named type from
                // another namespace, since GetValue rejects an object that does not match the
                // property's declaring type.
                this.tRecBuffer = "";
            }
        }


        /// <summary>
        /// Pads out the given field value to the given length with spaces, but if AutoTrimDesired is true,
        /// first trims all spaces and then returns the result
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // This is called only for values no longer than fieldLength. Longer values are cut in
            // the property setter and never reach here, so they are neither trimmed nor padded. A
            // leading space in a cut value is kept even in trim mode.
            if (this._autoTrimFields == true)
            {
                // Trim removes leading and trailing white space of any kind, not only spaces. An
                // all-blank value becomes an empty string, and the record builder later pads it
                // back to width.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, and the caller has already made sure fieldLength is not
                // exceeded, so the result is exactly fieldLength long. For example, "AB" at width
                // 3 becomes "AB ".
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Holds the string in while the string is being built.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// method to prep the buld record
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// method to add data from a field to the build record
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, System.Int16 fieldLength)
        {
            // Only a positive length pads. The tRecBuffer getter passes -1 because it has already
            // padded the value itself.
            if ((fieldLength > 0))
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        /// <summary>
        /// Holds the current full record to be split in GetField/PrepGetField
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the start position of the next field to be gotten
        /// </summary>
        private System.Int16 _nextStartField;

        /// <summary>
        /// prepares to get the fields from the given string
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // This starts at 1 because GetField counts from 1. A start of 0 or -1 would make
            // GetField return an empty string for every field.
            _nextStartField = 1;
        }

        /// <summary>
        /// gets the next field from what was set in PrepGetField method
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(System.Int16 fieldLength)
        {
            string newField="";

            try
            {
                // A value of -1 means the record is used up or a read failed. Every later call
                // then returns an empty string without touching the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // _nextStartField is 1-based, hence the -1. Substring throws when the
                        // record ends inside this field, and the catch then returns an empty
                        // string rather than a partial value. For example, with a 25-character
                        // record UnitType still comes from column 23, but UnitID needs columns 24
                        // and 25, so it comes back empty, and so does every field after it.
                        newField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // This stops further reads once the position passes the end of the string.
                        // For a full 334-character record that happens only after Filler: it
                        // starts at position 235, and 235 + 100 = 335 is past 334.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the whole rest of the record and ends the
                        // split, so every later call returns an empty string.
                        newField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch 
            {
                // A null record lands here too, because Substring on null throws. Either way, this
                // field and every field after it come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return newField;
        }

        /// <summary>
        /// method to grab the final built record 
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(System.Int16 smallestLength)
        {
            //'---
            string tempRecord="";
            //'---

            if (_recordToBuild.Length < smallestLength)
            {
                // A zero or negative minimum leaves the build as it is.
                if (smallestLength > 0)
                {
                    // PadRight makes the build exactly smallestLength long, so the Substring keeps
                    // all of it. For example, a 300-character build gets 34 trailing spaces.
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                // A build at or over the minimum is returned whole. Nothing here cuts it down to
                // 334.
                tempRecord = _recordToBuild;
            }

            return tempRecord;
        }


    }
}
