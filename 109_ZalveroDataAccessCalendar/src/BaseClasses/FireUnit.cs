/*
 * Holds a unit code, description and apparatus type, internal to its assembly, with every value
 * starting as string.Empty, so the parameterless constructor gives a unit whose three values are
 * all empty.
 */
namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    class FireUnit
    {
        private string _unitCode = string.Empty;
        private string _unitDescription = string.Empty;
        private string _apparatusType = string.Empty;

        public FireUnit() { }

        /// <summary>
        /// Stores the arguments exactly as given, including null.
        /// </summary>
        public FireUnit(string unitCode, string unitDescription, string apparatusType)
        {
            _unitCode = unitCode;
            _unitDescription = unitDescription;
            _apparatusType = apparatusType;
        }

        public string UnitCode
        {
            get { return _unitCode; }
            set { _unitCode = value; }
        }

        public string UnitDescription
        {
            get { return _unitDescription; }
            set { _unitDescription = value; }
        }

        public string ApparatusType
        {
            get { return _apparatusType; }
            set { _apparatusType = value; }
        }
    }
}
