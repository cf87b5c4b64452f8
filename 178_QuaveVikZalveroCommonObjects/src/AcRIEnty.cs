/*
 * Holds one fixed-width text record of 38 string fields, 448 characters in all, and converts
 * between the whole record string and the individual properties. Each property setter caps its
 * value at the field's width and then either trims it or pads it with spaces, depending on
 * AutoTrimFields. The tRecBuffer getter joins the fields in index order, each right-padded to its
 * tFieldLength. Its setter walks the incoming string with a moving cursor and hands each slice to
 * tSetFieldValue, so parsed values pass through the same setter rules. The index tables
 * (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue)
 * share one 0–37 numbering and must change together with the properties, and the private build and
 * split helpers keep their progress in instance fields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class AcRIEnty : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width. It equals Filler's start of 353 plus its length of 95, which is also
        /// the sum of every entry in tFieldLength. The tRecBuffer getter pads a shorter built
        /// record up to this width.
        /// </summary>
        private readonly short _fixedRecordLength = 448;
        /// <summary>
        /// When false, which is the default, a value that fits its field is stored right-padded
        /// with spaces to the field width. When true, the value is stored trimmed on both sides.
        /// Changing it through AutoTrimFields re-applies the rule to values already held.
        /// </summary>
        private bool _autoTrimFields;

        private bool _disposed;
        /// <summary>
        /// Number of fields. The index switches below have one case for each of 0 through 37, and
        /// the loops run from 0 to this value minus one.
        /// </summary>
        private readonly short _fieldCount = 38;
        /// <summary>
        /// The field initialisers assign string.Empty directly and bypass the setters. A new
        /// instance therefore holds empty strings rather than space-padded ones, even when
        /// AutoTrimFields is false.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _entityNum = string.Empty;
        private string _airBagDeployed = string.Empty;
        private string _alcoholBACResultValue = string.Empty;
        private string _alcoholTest = string.Empty;
        private string _alcoholTestResultStatus = string.Empty;
        private string _cityOrTownProperty = string.Empty;
        private string _damageDescription = string.Empty;
        private string _driverDistracted = string.Empty;
        private string _drugTest = string.Empty;
        private string _drugTestResult = string.Empty;
        private string _ejected = string.Empty;
        private string _injury = string.Empty;
        private string _insuranceCompanyName = string.Empty;
        private string _insurancePolicyNumber = string.Empty;
        private string _licenseIsCDL = string.Empty;
        private string _motorVehicleViolation1 = string.Empty;
        private string _motorVehicleViolation2 = string.Empty;
        private string _motorVehicleViolation3 = string.Empty;
        private string _motorVehicleViolation4 = string.Empty;
        private string _noInsurance = string.Empty;
        private string _personType = string.Empty;
        private string _physicalConditionOfDriver = string.Empty;
        private string _privateProperty = string.Empty;
        private string _protectionSystem = string.Empty;
        private string _reportPage = string.Empty;
        private string _seatPosition = string.Empty;
        private string _stateProperty = string.Empty;
        private string _transportedToHospital = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _insValidFromDate = string.Empty;
        private string _insExpiresDate = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Scratch state for the parsing pass: the record being split. PrepGetField sets it and
        /// GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means the
        /// record is used up, and every later GetField call returns an empty string. Example: after
        /// the 20-character AccidentNum is read from position 1, it becomes 21.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Scratch buffer for the building pass. PrepAddToRecord empties it, AddToRecord appends to
        /// it, and GetRecord returns it.
        /// </summary>
        private string _recordToBuild;

        
        /// <summary>
        /// Switches between storing fields trimmed and storing them padded to their width. The new
        /// setting applies at once to values already held.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer builds the current record with every field padded to width.
                // Writing it back re-parses that string and sends each slice through its property
                // setter, so every stored value is re-trimmed or re-padded under the new flag.
                // Example: once the flag is turned on, an EntityNum held as "7  " comes back as
                // "7". Without this line, only values assigned later would follow the new setting.
                tRecBuffer = tRecBuffer;
            }
        }


        /// <summary>
        /// Exposes the short _fieldCount as an int. The tRecBuffer and tClearRec loops use it as
        /// their upper bound.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Both directions visit fields in index order 0 to 37, so
        /// that order must agree with the start positions in tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Captured before building so that GetRecord can pad a short result up to 448
                // characters.
                short wholeRecordLen = tFixedRecLen;
                // Clears the shared build buffer. Without this, the fields would be appended after
                // the previously built record.
                PrepAddToRecord();

                for (short curField = 0; curField <= tFieldCount - 1; curField++)
                {
                    if (tFieldName(curField) != "VarPortion")
                    {
                        // Each value is right-padded to its table width. Every setter already caps
                        // values at that width, so each field adds exactly tFieldLength characters
                        // and the record comes to 448. Passing -1 tells AddToRecord not to pad
                        // again.
                        AddToRecord(tGetFieldValue(curField).PadRight(tFieldLength(curField)), -1);
                    }
                    else if (tFieldName(curField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(curField), -1);
                    }
                }

                // GetRecord pads a result shorter than 448 characters and returns a longer one
                // unchanged.
                return GetRecord(wholeRecordLen);

            }
            set
            {
                // Resets the cursor to position 1 of the new string. The GetField calls below must
                // follow in field order, because each one advances the shared cursor by the length
                // it reads.
                PrepGetField(value);
                for (short curField = 0; curField <= tFieldCount - 1; curField++)
                {
                    if (tFieldName(curField) != "VarPortion")
                    {
                        // If a slice would run past the end of the input, GetField returns an
                        // empty string and stops the cursor, so every later field is set to empty
                        // as well. Example: a 25-character input fills AccidentNum (1–20),
                        // EntityNum (21–23) and AirBagDeployed (24). AlcoholBACResultValue then
                        // asks for 4 characters from position 25, the substring throws, and fields
                        // 3 to 37 all become empty. A null or empty input therefore clears every
                        // field.
                        tSetFieldValue(curField, GetField(tFieldLength(curField)));
                    }
                    else if (tFieldName(curField) == "VarPortion")
                    {
                        tSetFieldValue(curField, GetField(-1));
                    }
                }
            }
        }

        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }
            set
            {
                // A value longer than 20 characters is cut to its first 20 and stored as cut. It
                // skips GetAutoTrimmedField, so it is neither trimmed nor padded. A shorter or
                // equal value goes through GetAutoTrimmedField. A null value throws on
                // value.Length, and tSetFieldValue passes that exception on.
                if (value.Length > 20)
                    _accidentNum = value.Substring(0, 20);
                else
                    _accidentNum = GetAutoTrimmedField(value, 20);
            }
        }
        public string EntityNum
        {
            get
            {
                return _entityNum;
            }
            set
            {
                // Same pattern as AccidentNum with width 3, matching tFieldLength(1). Examples:
                // "1234" is stored as "123". With AutoTrimFields false, "7" becomes "7  ". With it
                // true, " 7 " becomes "7". Each property below follows this pattern with the width
                // of its own index.
                if (value.Length > 3)
                    _entityNum = value.Substring(0, 3);
                else
                    _entityNum = GetAutoTrimmedField(value, 3);
            }
        }
        public string AirBagDeployed
        {
            get
            {
                return _airBagDeployed;
            }
            set
            {
                // Width 1. A one-character value is padded to nothing or trimmed, so a single
                // space is stored as " " when untrimmed and as an empty string when trimmed.
                if (value.Length > 1)
                    _airBagDeployed = value.Substring(0, 1);
                else
                    _airBagDeployed = GetAutoTrimmedField(value, 1);
            }
        }
        public string AlcoholBACResultValue
        {
            get
            {
                return _alcoholBACResultValue;
            }
            set
            {
                if (value.Length > 4)
                    _alcoholBACResultValue = value.Substring(0, 4);
                else
                    _alcoholBACResultValue = GetAutoTrimmedField(value, 4);
            }
        }
        public string AlcoholTest
        {
            get
            {
                return _alcoholTest;
            }
            set
            {
                if (value.Length > 1)
                    _alcoholTest = value.Substring(0, 1);
                else
                    _alcoholTest = GetAutoTrimmedField(value, 1);
            }
        }
        public string AlcoholTestResultStatus
        {
            get
            {
                return _alcoholTestResultStatus;
            }
            set
            {
                if (value.Length > 1)
                    _alcoholTestResultStatus = value.Substring(0, 1);
                else
                    _alcoholTestResultStatus = GetAutoTrimmedField(value, 1);
            }
        }
        public string CityOrTownProperty
        {
            get
            {
                return _cityOrTownProperty;
            }
            set
            {
                if (value.Length > 1)
                    _cityOrTownProperty = value.Substring(0, 1);
                else
                    _cityOrTownProperty = GetAutoTrimmedField(value, 1);
            }
        }
        public string DamageDescription
        {
            get
            {
                return _damageDescription;
            }
            set
            {
                // Width 50, matching index 7. This field occupies offsets 31 to 80, so the next
                // field starts at 81.
                if (value.Length > 50)
                    _damageDescription = value.Substring(0, 50);
                else
                    _damageDescription = GetAutoTrimmedField(value, 50);
            }
        }
        public string DriverDistracted
        {
            get
            {
                return _driverDistracted;
            }
            set
            {
                if (value.Length > 1)
                    _driverDistracted = value.Substring(0, 1);
                else
                    _driverDistracted = GetAutoTrimmedField(value, 1);
            }
        }
        public string DrugTest
        {
            get
            {
                return _drugTest;
            }
            set
            {
                if (value.Length > 1)
                    _drugTest = value.Substring(0, 1);
                else
                    _drugTest = GetAutoTrimmedField(value, 1);
            }
        }
        public string DrugTestResult
        {
            get
            {
                return _drugTestResult;
            }
            set
            {
                if (value.Length > 1)
                    _drugTestResult = value.Substring(0, 1);
                else
                    _drugTestResult = GetAutoTrimmedField(value, 1);
            }
        }
        public string Ejected
        {
            get
            {
                return _ejected;
            }
            set
            {
                if (value.Length > 1)
                    _ejected = value.Substring(0, 1);
                else
                    _ejected = GetAutoTrimmedField(value, 1);
            }
        }
        public string Injury
        {
            get
            {
                return _injury;
            }
            set
            {
                if (value.Length > 1)
                    _injury = value.Substring(0, 1);
                else
                    _injury = GetAutoTrimmedField(value, 1);
            }
        }
        public string InsuranceCompanyName
        {
            get
            {
                return _insuranceCompanyName;
            }
            set
            {
                // Width 50, matching index 13 at offset 86. InsurancePolicyNumber follows directly
                // at 136.
                if (value.Length > 50)
                    _insuranceCompanyName = value.Substring(0, 50);
                else
                    _insuranceCompanyName = GetAutoTrimmedField(value, 50);
            }
        }
        public string InsurancePolicyNumber
        {
            get
            {
                return _insurancePolicyNumber;
            }
            set
            {
                if (value.Length > 50)
                    _insurancePolicyNumber = value.Substring(0, 50);
                else
                    _insurancePolicyNumber = GetAutoTrimmedField(value, 50);
            }
        }
        public string LicenseIsCDL
        {
            get
            {
                return _licenseIsCDL;
            }
            set
            {
                if (value.Length > 1)
                    _licenseIsCDL = value.Substring(0, 1);
                else
                    _licenseIsCDL = GetAutoTrimmedField(value, 1);
            }
        }
        public string MotorVehicleViolation1
        {
            get
            {
                return _motorVehicleViolation1;
            }
            set
            {
                // The four violation fields are consecutive 25-character slots at offsets 187,
                // 212, 237 and 262, indexes 16 to 19.
                if (value.Length > 25)
                    _motorVehicleViolation1 = value.Substring(0, 25);
                else
                    _motorVehicleViolation1 = GetAutoTrimmedField(value, 25);
            }
        }
        public string MotorVehicleViolation2
        {
            get
            {
                return _motorVehicleViolation2;
            }
            set
            {
                if (value.Length > 25)
                    _motorVehicleViolation2 = value.Substring(0, 25);
                else
                    _motorVehicleViolation2 = GetAutoTrimmedField(value, 25);
            }
        }
        public string MotorVehicleViolation3
        {
            get
            {
                return _motorVehicleViolation3;
            }
            set
            {
                if (value.Length > 25)
                    _motorVehicleViolation3 = value.Substring(0, 25);
                else
                    _motorVehicleViolation3 = GetAutoTrimmedField(value, 25);
            }
        }
        public string MotorVehicleViolation4
        {
            get
            {
                return _motorVehicleViolation4;
            }
            set
            {
                if (value.Length > 25)
                    _motorVehicleViolation4 = value.Substring(0, 25);
                else
                    _motorVehicleViolation4 = GetAutoTrimmedField(value, 25);
            }
        }
        public string NoInsurance
        {
            get
            {
                return _noInsurance;
            }
            set
            {
                if (value.Length > 1)
                    _noInsurance = value.Substring(0, 1);
                else
                    _noInsurance = GetAutoTrimmedField(value, 1);
            }
        }
        public string PersonType
        {
            get
            {
                return _personType;
            }
            set
            {
                // Width 2, matching index 21 at offset 288.
                if (value.Length > 2)
                    _personType = value.Substring(0, 2);
                else
                    _personType = GetAutoTrimmedField(value, 2);
            }
        }
        public string PhysicalConditionOfDriver
        {
            get
            {
                return _physicalConditionOfDriver;
            }
            set
            {
                if (value.Length > 1)
                    _physicalConditionOfDriver = value.Substring(0, 1);
                else
                    _physicalConditionOfDriver = GetAutoTrimmedField(value, 1);
            }
        }
        public string PrivateProperty
        {
            get
            {
                return _privateProperty;
            }
            set
            {
                if (value.Length > 1)
                    _privateProperty = value.Substring(0, 1);
                else
                    _privateProperty = GetAutoTrimmedField(value, 1);
            }
        }
        public string ProtectionSystem
        {
            get
            {
                return _protectionSystem;
            }
            set
            {
                if (value.Length > 2)
                    _protectionSystem = value.Substring(0, 2);
                else
                    _protectionSystem = GetAutoTrimmedField(value, 2);
            }
        }
        public string ReportPage
        {
            get
            {
                return _reportPage;
            }
            set
            {
                if (value.Length > 1)
                    _reportPage = value.Substring(0, 1);
                else
                    _reportPage = GetAutoTrimmedField(value, 1);
            }
        }
        public string SeatPosition
        {
            get
            {
                return _seatPosition;
            }
            set
            {
                if (value.Length > 2)
                    _seatPosition = value.Substring(0, 2);
                else
                    _seatPosition = GetAutoTrimmedField(value, 2);
            }
        }
        public string StateProperty
        {
            get
            {
                return _stateProperty;
            }
            set
            {
                if (value.Length > 1)
                    _stateProperty = value.Substring(0, 1);
                else
                    _stateProperty = GetAutoTrimmedField(value, 1);
            }
        }
        public string TransportedToHospital
        {
            get
            {
                return _transportedToHospital;
            }
            set
            {
                if (value.Length > 1)
                    _transportedToHospital = value.Substring(0, 1);
                else
                    _transportedToHospital = GetAutoTrimmedField(value, 1);
            }
        }
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Only the length is checked. Any eight or fewer characters are accepted, with no
                // date format test.
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Width 4, matching index 30. As with the date fields, the content is not
                // validated.
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Width 7, matching index 31 at offset 311.
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        public string InsValidFromDate
        {
            get
            {
                return _insValidFromDate;
            }
            set
            {
                // Width 8, matching index 35 at offset 337. InsExpiresDate follows at 345.
                if (value.Length > 8)
                    _insValidFromDate = value.Substring(0, 8);
                else
                    _insValidFromDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string InsExpiresDate
        {
            get
            {
                return _insExpiresDate;
            }
            set
            {
                if (value.Length > 8)
                    _insExpiresDate = value.Substring(0, 8);
                else
                    _insExpiresDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Last field: 95 characters from offset 353, which bring the record total to 448.
                // A change in any earlier width must be balanced here, or in _fixedRecordLength
                // and every later start position.
                if (value.Length > 95)
                    _filler = value.Substring(0, 95);
                else
                    _filler = GetAutoTrimmedField(value, 95);
            }
        }

        /// <summary>
        /// Does nothing beyond the field initialisers, so every value starts as an empty string.
        /// tRecBuffer still reads as 448 spaces, because the getter pads each field.
        /// </summary>
        public AcRIEnty()
        {
        }

        public void Dispose()
        {
            // Calls the private overload, then tells the runtime to skip finalization for this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _disposed on the first call. A later call finds it already set and does nothing
        /// more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            //Check to see if Dispose has already been called.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to the name of the property it reads and writes. Any index outside 0–37
        /// gives an empty string. tRecBuffer compares these names with a literal to choose how each
        /// field is read and written.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "EntityNum";
                case 2:
                    return "AirBagDeployed";
                case 3:
                    return "AlcoholBACResultValue";
                case 4:
                    return "AlcoholTest";
                case 5:
                    return "AlcoholTestResultStatus";
                case 6:
                    return "CityOrTownProperty";
                case 7:
                    return "DamageDescription";
                case 8:
                    return "DriverDistracted";
                case 9:
                    return "DrugTest";
                case 10:
                    return "DrugTestResult";
                case 11:
                    return "Ejected";
                case 12:
                    return "Injury";
                case 13:
                    return "InsuranceCompanyName";
                case 14:
                    return "InsurancePolicyNumber";
                case 15:
                    return "LicenseIsCDL";
                case 16:
                    return "MotorVehicleViolation1";
                case 17:
                    return "MotorVehicleViolation2";
                case 18:
                    return "MotorVehicleViolation3";
                case 19:
                    return "MotorVehicleViolation4";
                case 20:
                    return "NoInsurance";
                case 21:
                    return "PersonType";
                case 22:
                    return "PhysicalConditionOfDriver";
                case 23:
                    return "PrivateProperty";
                case 24:
                    return "ProtectionSystem";
                case 25:
                    return "ReportPage";
                case 26:
                    return "SeatPosition";
                case 27:
                    return "StateProperty";
                case 28:
                    return "TransportedToHospital";
                case 29:
                    return "CreatedDate";
                case 30:
                    return "CreatedTime";
                case 31:
                    return "CreatedID";
                case 32:
                    return "ModifiedDate";
                case 33:
                    return "ModifiedTime";
                case 34:
                    return "ModifiedID";
                case 35:
                    return "InsValidFromDate";
                case 36:
                    return "InsExpiresDate";
                case 37:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. It needs an exact, case-sensitive match on the property name and
        /// returns -1 for anything else, including null.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "EntityNum":
                    return 1;
                case "AirBagDeployed":
                    return 2;
                case "AlcoholBACResultValue":
                    return 3;
                case "AlcoholTest":
                    return 4;
                case "AlcoholTestResultStatus":
                    return 5;
                case "CityOrTownProperty":
                    return 6;
                case "DamageDescription":
                    return 7;
                case "DriverDistracted":
                    return 8;
                case "DrugTest":
                    return 9;
                case "DrugTestResult":
                    return 10;
                case "Ejected":
                    return 11;
                case "Injury":
                    return 12;
                case "InsuranceCompanyName":
                    return 13;
                case "InsurancePolicyNumber":
                    return 14;
                case "LicenseIsCDL":
                    return 15;
                case "MotorVehicleViolation1":
                    return 16;
                case "MotorVehicleViolation2":
                    return 17;
                case "MotorVehicleViolation3":
                    return 18;
                case "MotorVehicleViolation4":
                    return 19;
                case "NoInsurance":
                    return 20;
                case "PersonType":
                    return 21;
                case "PhysicalConditionOfDriver":
                    return 22;
                case "PrivateProperty":
                    return 23;
                case "ProtectionSystem":
                    return 24;
                case "ReportPage":
                    return 25;
                case "SeatPosition":
                    return 26;
                case "StateProperty":
                    return 27;
                case "TransportedToHospital":
                    return 28;
                case "CreatedDate":
                    return 29;
                case "CreatedTime":
                    return 30;
                case "CreatedID":
                    return 31;
                case "ModifiedDate":
                    return 32;
                case "ModifiedTime":
                    return 33;
                case "ModifiedID":
                    return 34;
                case "InsValidFromDate":
                    return 35;
                case "InsExpiresDate":
                    return 36;
                case "Filler":
                    return 37;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based character offset of each field in the record. Each entry is the previous
        /// start plus the previous length: DamageDescription starts at 31 and runs 50 characters,
        /// so DriverDistracted starts at 81. The build and parse code never reads this table and
        /// works only from tFieldLength in sequence, so a width change must be carried into every
        /// later start here by hand. An out-of-range index returns 0, the same as field 0.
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
                    return 28;
                case 5:
                    return 29;
                case 6:
                    return 30;
                case 7:
                    return 31;
                case 8:
                    return 81;
                case 9:
                    return 82;
                case 10:
                    return 83;
                case 11:
                    return 84;
                case 12:
                    return 85;
                case 13:
                    return 86;
                case 14:
                    return 136;
                case 15:
                    return 186;
                case 16:
                    return 187;
                case 17:
                    return 212;
                case 18:
                    return 237;
                case 19:
                    return 262;
                case 20:
                    return 287;
                case 21:
                    return 288;
                case 22:
                    return 290;
                case 23:
                    return 291;
                case 24:
                    return 292;
                case 25:
                    return 294;
                case 26:
                    return 295;
                case 27:
                    return 297;
                case 28:
                    return 298;
                case 29:
                    return 299;
                case 30:
                    return 307;
                case 31:
                    return 311;
                case 32:
                    return 318;
                case 33:
                    return 326;
                case 34:
                    return 330;
                case 35:
                    return 337;
                case 36:
                    return 345;
                case 37:
                    return 353;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. The property setters cap values at these same
        /// numbers, and the build and parse loops use them to pad and slice. An out-of-range index
        /// returns 0.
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
                    return 4;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 50;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 50;
                case 14:
                    return 50;
                case 15:
                    return 1;
                case 16:
                    return 25;
                case 17:
                    return 25;
                case 18:
                    return 25;
                case 19:
                    return 25;
                case 20:
                    return 1;
                case 21:
                    return 2;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 2;
                case 25:
                    return 1;
                case 26:
                    return 2;
                case 27:
                    return 1;
                case 28:
                    return 1;
                case 29:
                    return 8;
                case 30:
                    return 4;
                case 31:
                    return 7;
                case 32:
                    return 8;
                case 33:
                    return 4;
                case 34:
                    return 7;
                case 35:
                    return 8;
                case 36:
                    return 8;
                case 37:
                    return 95;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field by index through its property, so it returns the stored form, trimmed or
        /// padded. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AccidentNum;
                case 1:
                    return EntityNum;
                case 2:
                    return AirBagDeployed;
                case 3:
                    return AlcoholBACResultValue;
                case 4:
                    return AlcoholTest;
                case 5:
                    return AlcoholTestResultStatus;
                case 6:
                    return CityOrTownProperty;
                case 7:
                    return DamageDescription;
                case 8:
                    return DriverDistracted;
                case 9:
                    return DrugTest;
                case 10:
                    return DrugTestResult;
                case 11:
                    return Ejected;
                case 12:
                    return Injury;
                case 13:
                    return InsuranceCompanyName;
                case 14:
                    return InsurancePolicyNumber;
                case 15:
                    return LicenseIsCDL;
                case 16:
                    return MotorVehicleViolation1;
                case 17:
                    return MotorVehicleViolation2;
                case 18:
                    return MotorVehicleViolation3;
                case 19:
                    return MotorVehicleViolation4;
                case 20:
                    return NoInsurance;
                case 21:
                    return PersonType;
                case 22:
                    return PhysicalConditionOfDriver;
                case 23:
                    return PrivateProperty;
                case 24:
                    return ProtectionSystem;
                case 25:
                    return ReportPage;
                case 26:
                    return SeatPosition;
                case 27:
                    return StateProperty;
                case 28:
                    return TransportedToHospital;
                case 29:
                    return CreatedDate;
                case 30:
                    return CreatedTime;
                case 31:
                    return CreatedID;
                case 32:
                    return ModifiedDate;
                case 33:
                    return ModifiedTime;
                case 34:
                    return ModifiedID;
                case 35:
                    return InsValidFromDate;
                case 36:
                    return InsExpiresDate;
                case 37:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field by index through its property setter, so truncation and trimming or
        /// padding apply. An index outside 0–37 matches no case and is ignored without error. A
        /// null value throws from the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    EntityNum = fieldValue;
                    break;
                case 2:
                    AirBagDeployed = fieldValue;
                    break;
                case 3:
                    AlcoholBACResultValue = fieldValue;
                    break;
                case 4:
                    AlcoholTest = fieldValue;
                    break;
                case 5:
                    AlcoholTestResultStatus = fieldValue;
                    break;
                case 6:
                    CityOrTownProperty = fieldValue;
                    break;
                case 7:
                    DamageDescription = fieldValue;
                    break;
                case 8:
                    DriverDistracted = fieldValue;
                    break;
                case 9:
                    DrugTest = fieldValue;
                    break;
                case 10:
                    DrugTestResult = fieldValue;
                    break;
                case 11:
                    Ejected = fieldValue;
                    break;
                case 12:
                    Injury = fieldValue;
                    break;
                case 13:
                    InsuranceCompanyName = fieldValue;
                    break;
                case 14:
                    InsurancePolicyNumber = fieldValue;
                    break;
                case 15:
                    LicenseIsCDL = fieldValue;
                    break;
                case 16:
                    MotorVehicleViolation1 = fieldValue;
                    break;
                case 17:
                    MotorVehicleViolation2 = fieldValue;
                    break;
                case 18:
                    MotorVehicleViolation3 = fieldValue;
                    break;
                case 19:
                    MotorVehicleViolation4 = fieldValue;
                    break;
                case 20:
                    NoInsurance = fieldValue;
                    break;
                case 21:
                    PersonType = fieldValue;
                    break;
                case 22:
                    PhysicalConditionOfDriver = fieldValue;
                    break;
                case 23:
                    PrivateProperty = fieldValue;
                    break;
                case 24:
                    ProtectionSystem = fieldValue;
                    break;
                case 25:
                    ReportPage = fieldValue;
                    break;
                case 26:
                    SeatPosition = fieldValue;
                    break;
                case 27:
                    StateProperty = fieldValue;
                    break;
                case 28:
                    TransportedToHospital = fieldValue;
                    break;
                case 29:
                    CreatedDate = fieldValue;
                    break;
                case 30:
                    CreatedTime = fieldValue;
                    break;
                case 31:
                    CreatedID = fieldValue;
                    break;
                case 32:
                    ModifiedDate = fieldValue;
                    break;
                case 33:
                    ModifiedTime = fieldValue;
                    break;
                case 34:
                    ModifiedID = fieldValue;
                    break;
                case 35:
                    InsValidFromDate = fieldValue;
                    break;
                case 36:
                    InsExpiresDate = fieldValue;
                    break;
                case 37:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter, so the result depends on
        /// AutoTrimFields. When it is false, each field holds spaces to its width, for example
        /// EntityNum becomes three spaces. When it is true, each field holds an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by passing the source's tRecBuffer through this instance's parser.
        /// Values are therefore re-capped and re-trimmed or padded under this instance's
        /// AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; the namespace is not.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is looked up on this instance's type and then read from the
                        // source. If the source is a different type that shares the name, GetValue
                        // throws and the catch below clears the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        //Since the object types do not match then CLEAR out the variable.
                        tRecBuffer = string.Empty;
                    }
                }
                else //Since the object is nothing then CLEAR the variable.
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure leaves the record cleared. Assigning an empty string makes the first
                // slice fail, so every field becomes empty.
                tRecBuffer = string.Empty;
            }
        }

        #region |  Private Methods

        /// <summary>
        /// The setters call this only for values no longer than fieldLength. With trimming on,
        /// leading and trailing whitespace is removed; otherwise the value is right-padded with
        /// spaces to exactly fieldLength. Example for width 4: "12" becomes "12  " untrimmed, and "
        /// 12" becomes "12" trimmed.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before each sequence of AddToRecord calls. The buffer lives on the
            // instance, so without this it would keep growing across builds.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width. A zero or negative length appends
            // the piece unchanged, which is how tRecBuffer uses it after padding the value itself.
            // PadRight never shortens, so a piece longer than fieldLength is appended whole.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            // Sets the string to slice and puts the one-based cursor on its first character. This
            // must come before the GetField calls of one pass.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. With a zero or negative
        /// length, it returns everything from the cursor to the end. Once the cursor is -1, every
        /// call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var singleField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted for Substring. Example:
                        // with the cursor at 21 and length 3, offsets 20 to 22 are returned and
                        // the cursor moves to 24.
                        singleField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        //determine if the _nextStartField should be reset
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Marks the record exhausted once the cursor has passed its last
                            // character. For a 448-character record, this happens after Filler,
                            // when the cursor reaches 449.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        singleField = _recordToSplit.Substring(_nextStartField - 1);
                        // A read to the end consumes the rest of the record, so the cursor is
                        // marked exhausted.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice would pass the end or the record is null. The
                // cursor is then marked exhausted, so all following fields come back empty rather
                // than misaligned.
                _nextStartField = -1;
                return string.Empty;
            }
            return singleField;
        }

        /// <summary>
        /// Pads a built record shorter than smallestLength up to exactly that length. A record of
        /// that length or longer comes back unchanged and is not cut. Example: a 440-character
        /// build with smallestLength 448 gains 8 trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var wholeRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps all of them.
                    wholeRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    wholeRecord = _recordToBuild;
                }
            }
            else
            {
                wholeRecord = _recordToBuild;
            }

            return wholeRecord;
        }

        #endregion
    }
}
