/*
 * Serializable data holder, derived from CrashObject, for one crash unit: its Guid, number,
 * narrative name, unit type, and an optional vehicle and person.
 */
using System;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable()]
    public class CrashUnit : CrashObject
    {
        private Guid _CrUnitGUID = Guid.Empty;
        private string _StateFormUnitNumber = string.Empty;

        /// <summary>
        /// Set to enCrashUnitType.MotorVehicle by the constructor; nothing here ties the type to
        /// which of Vehicle or Person is filled.
        /// </summary>
        private enCrashUnitType _unitType;
        /// <summary>
        /// Vehicle and Person have no initializers and stay null until assigned, so callers must
        /// check them before reading their members.
        /// </summary>
        private CrashVehicle _vehicle;
        private CrashPerson _person;
        private string _UnitNameForNarrative = string.Empty;

        public CrashUnit() 
        {
            _unitType = enCrashUnitType.MotorVehicle;
        }

        public Guid CrUnitGUID
        {
            get { return _CrUnitGUID; }
            set { _CrUnitGUID = value; }
        }

        public string StateFormUnitNumber
        {
            get { return _StateFormUnitNumber; }
            set { _StateFormUnitNumber = value; }
        }

        public string UnitNameForNarrative
        {
            get { return _UnitNameForNarrative; }
            set { _UnitNameForNarrative = value; }
        }

        public enCrashUnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        public CrashVehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }

        public CrashPerson Person
        {
            get { return _person; }
            set { _person = value; }
        }
    }
}
