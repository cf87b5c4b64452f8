/*
 * Extends CrashProperty with identification fields for non-drug items: serial number, a state and
 * an NCIC reference triple, firearm caliber, make, type, color and origin, a department code and a
 * nullable ID. Members are plain get/set pairs, and the strings start null. Nothing checks the
 * values or ties the gun fields to any particular item type.
 */
using System;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    public class CrashPropertyOther : CrashProperty
    {
        private string _serialNumber;
        /// <summary>
        /// The state reference is a state, date and number triple. The three are set separately, so
        /// a partial reference is possible and callers must keep them together.
        /// </summary>
        private string _stateRefState;
        private string _stateRefDate;
        private string _stateRefNum;
        /// <summary>
        /// Uses the same state, date and number layout as the state reference, kept in its own
        /// fields.
        /// </summary>
        private string _ncicRefState;
        private string _ncicRefDate;
        private string _ncicRefNum;
        /// <summary>
        /// Caliber is free text, so values like ".38" and "38" are stored as distinct strings.
        /// </summary>
        private string _gunCaliber;
        private string _gunMake;
        private string _gunType;
        private string _gunColor;
        private string _gunOrigin;
        private string _departmentCode;
        /// <summary>
        /// Null until assigned, and HasValue shows whether an ID exists. It is separate from the
        /// inherited PropertyGUID, and nothing links the two.
        /// </summary>
        private Guid? _OtherID;

        public string SerialNumber 
        {
            get 
            { return _serialNumber; }
            set 
            { _serialNumber = value; }
        }
        
        public string StateRefState 
        {
            get 
            { return _stateRefState; }
            set 
            { _stateRefState = value; }
        }
        
        public string StateRefDate 
        {
            get 
            { return _stateRefDate; }
            set 
            { _stateRefDate = value; }
        }

        public string StateRefNum 
        {
            get 
            { return _stateRefNum; }
            set 
            { _stateRefNum = value; }
        }
        
        public string NcicRefState 
        {
            get 
            { return _ncicRefState; }
            set 
            { _ncicRefState = value; }
        }
        
        public string NcicRefDate 
        {
            get 
            { return _ncicRefDate; }
            set 
            { _ncicRefDate = value; }
        }

        public string NcicRefNum 
        {
            get 
            { return _ncicRefNum; }
            set 
            { _ncicRefNum = value; }
        }
        
        public string GunCaliber 
        {
            get 
            { return _gunCaliber; }
            set 
            { _gunCaliber = value; }
        }
        
        public string GunMake 
        {
            get 
            { return _gunMake; }
            set 
            { _gunMake = value; }
        }

        public string GunType 
        {
            get 
            { return _gunType; }
            set 
            { _gunType = value; }
        }

        public string GunColor 
        {
            get 
            { return _gunColor; }
            set 
            { _gunColor = value; }
        }

        public string GunOrigin 
        {
            get 
            { return _gunOrigin; }
            set 
            { _gunOrigin = value; }
        }

        public string DepartmentCode 
        {
            get 
            { return _departmentCode; }
            set 
            { _departmentCode = value; }
        }

        public Guid? OtherID
        {
            get 
            { return _OtherID; }
            set 
            { _OtherID = value; }
        }
    }
}
