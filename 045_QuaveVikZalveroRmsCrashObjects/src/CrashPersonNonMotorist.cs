/*
 * Records the non-motorist details of a crash person: type, action, location, contributing
 * circumstances, condition, travel direction, safety equipment, the striking unit's GUID and a
 * drug and alcohol test. Each setter stores its value and then raises the shared ValuesEntered
 * flag when the value counts as real input, so callers can check one flag to see whether this
 * section holds anything. The setters only ever move the flag from false to true. Clearing a field
 * does not lower it; only assigning ValuesEntered directly resets it. The constructor creates the
 * test child up front, so DrugAlcoholTest is not null unless a caller replaces it.
 */
using System;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    public class CrashPersonNonMotorist : CrashObject
    {
        /// <summary>
        /// Starts false and is set true by any setter below that receives non-blank input. Example:
        /// TypeCode = "A" sets it, and a later TypeCode = "" leaves it true.
        /// </summary>
        private bool _valuesEntered;

        private CrashDrugAlcoholTest _drugAlcoholTest;

        private string _typeCode = string.Empty;
        private string _actionCode = string.Empty;
        private string _locationCode = string.Empty;
        private string _contribCirCode = string.Empty;
        private string _contribCirCode2 = string.Empty;
        private string _conditionCode = string.Empty;
        private string _directionOfTravelCode = string.Empty;
        private string _safetyEquipmentCode = string.Empty;
        private string _safetyEquipmentCode2 = string.Empty;
        /// <summary>
        /// Guid.Empty means no striking unit. Any other value counts as input for ValuesEntered.
        /// </summary>
        private Guid _strikingCrUnitGUID = Guid.Empty;

        public CrashPersonNonMotorist()
        {
            // create crash drug and alcohol test child
            _drugAlcoholTest = new CrashDrugAlcoholTest();
        }
        public bool ValuesEntered
        {
            get
            {
                return _valuesEntered;
            }
            set
            {
                _valuesEntered = value;
            }
        }
        public string TypeCode
        {
            get
            {
                return _typeCode;
            }
            set
            {
                _typeCode = value;
                // Trim makes whitespace-only input count as empty, so "  " leaves the flag false.
                // The value is stored before the check, so assigning null keeps null and then Trim
                // throws NullReferenceException; pass string.Empty to clear a code. Every string
                // setter in this class follows this same order.
                if (_typeCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string Action
        {
            get
            {
                return _actionCode;
            }
            set
            {
                _actionCode = value;
                if (_actionCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string Location
        {
            get
            {
                return _locationCode;
            }
            set
            {
                _locationCode = value;
                if (_locationCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string ContribCirCode
        {
            get
            {
                return _contribCirCode;
            }
            set
            {
                _contribCirCode = value;
                if (_contribCirCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        /// <summary>
        /// The second slots follow the same rule as the first, and a value in either slot alone is
        /// enough to raise the flag.
        /// </summary>
        public string ContribCirCode2
        {
            get
            {
                return _contribCirCode2;
            }
            set
            {
                _contribCirCode2 = value;
                if (_contribCirCode2.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string ConditionCode
        {
            get
            {
                return _conditionCode;
            }
            set
            {
                _conditionCode = value;
                if (_conditionCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string DirectionOfTravelCode
        {
            get
            {
                return _directionOfTravelCode;
            }
            set
            {
                _directionOfTravelCode = value;
                if (_directionOfTravelCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string SafetyEquipmentCode
        {
            get
            {
                return _safetyEquipmentCode;
            }
            set
            {
                _safetyEquipmentCode = value;
                if (_safetyEquipmentCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string SafetyEquipmentCode2
        {
            get
            {
                return _safetyEquipmentCode2;
            }
            set
            {
                _safetyEquipmentCode2 = value;
                if (_safetyEquipmentCode2.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public Guid StrikingCrUnitGUID
        {
            get 
            {
                return _strikingCrUnitGUID; 
            }
            set 
            {
                _strikingCrUnitGUID = value;
                // Compares with Guid.Empty instead of trimming, since a Guid has no blank form.
                if (_strikingCrUnitGUID != Guid.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public CrashDrugAlcoholTest DrugAlcoholTest
        {
            get 
            {
                return _drugAlcoholTest; 
            }
            set
            {
                _drugAlcoholTest = value;
                // Only a non-null AlcoholTestStatusCode on the assigned test raises the flag. The
                // check tests for null, not for blank content as the string setters do. The test
                // is stored first, so assigning null leaves the field null and then throws when
                // the status code is read.
                if (_drugAlcoholTest.AlcoholTestStatusCode != null)
                {   
                    _valuesEntered = true;
                }
            }
        }
    }
}
