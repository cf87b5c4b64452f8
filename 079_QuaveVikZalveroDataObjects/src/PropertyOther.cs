/*
 * PropertyOther extends Property with firearm details, country of origin, a department code and an
 * IsFur flag. Its constructor creates four empty code objects, and its Dispose override only marks
 * itself disposed before handing off to the Property cleanup.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class PropertyOther : Property, IDisposable
    {
        /// <summary>
        /// Own flag, independent of the one in Property.
        /// </summary>
        private bool _disposed;

        public GenericCodeDescription FirearmType
        {
            get { return _firearmType; }
            set { _firearmType = value; }
        }

        public GenericCodeDescription FirearmFinish
        {
            get { return _firearmFinish; }
            set { _firearmFinish = value; }
        }

        public GenericCodeDescription FirearmMake
        {
            get { return _firearmMake; }
            set { _firearmMake = value; }
        }

        public string FirearmCaliber
        {
            get { return _firearmCaliber; }
            set { _firearmCaliber = value; }
        }

        public bool FirearmAutomatic
        {
            get { return _firearmAutomatic; }
            set { _firearmAutomatic = value; }
        }

        public GenericCodeDescription CountryOfOrigin
        {
            get { return _countryOfOrigin; }
            set { _countryOfOrigin = value; }
        }

        public string DepartmentCode
        {
            get { return _departmentCode; }
            set { _departmentCode = value; }
        }

        public bool IsFur
        {
            get { return _isFur; }
            set { _isFur = value; }
        }

        private string _firearmCaliber = string.Empty;
        private string _departmentCode = string.Empty;

        private GenericCodeDescription _firearmType;
        private GenericCodeDescription _firearmFinish;
        private GenericCodeDescription _firearmMake;
        private bool _firearmAutomatic;
        private GenericCodeDescription _countryOfOrigin;
        private bool _isFur;

        /// <summary>
        /// Runs after the Property constructor, so the base objects already exist before these four
        /// code fields are created.
        /// </summary>
        public PropertyOther()
        {
            _firearmType = new GenericCodeDescription();
            _firearmFinish = new GenericCodeDescription();
            _firearmMake = new GenericCodeDescription();
            _countryOfOrigin = new GenericCodeDescription();
        }

        /// <summary>
        /// Disposes nothing of its own. The finally block makes sure Property.Dispose(bool) runs on
        /// the first call, and the flag stops later calls from reaching it again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    _disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
