/*
 * Result types for CrashStateFields: StateCrashFields groups the field definitions read for one
 * state and version, and StateFieldDef describes one field by its table node name, index,
 * occurance and name.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    public class StateCrashFields
    {
        #region Private Variables
        private string _state;
        private string _stateVersionID;
        private List<StateFieldDef> _stateFields;
        #endregion

        #region Public Get/Set
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        public string StateVersionID
        {
            get { return _stateVersionID; }
            set { _stateVersionID = value; }
        }

        public List<StateFieldDef> StateFields
        {
            get { return _stateFields; }
            set { _stateFields = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public StateCrashFields()
        {
            // The list is created here so CrashStateFields can add definitions right after
            // construction without a null check.
            _stateFields = new List<StateFieldDef>();
        }

        #endregion
    }

    public class StateFieldDef
    {
        #region Private Variables
        /// <summary>
        /// Filled by CrashStateFields with the XML node name the field was found under, such as
        /// crveh or crviol, not a translated table name.
        /// </summary>
        private string _crashTable;
        /// <summary>
        /// Index and occurance come from XML attributes as text and are null when the attribute is
        /// absent; nothing converts them to numbers.
        /// </summary>
        private string _fieldIndex;
        private string _fieldOccurance;
        private string _fieldName;
        #endregion

        #region Public Get/Set
        public string CrashTable
        {
            get { return _crashTable; }
            set { _crashTable = value; }
        }
        public string FieldIndex
        {
            get { return _fieldIndex; }
            set { _fieldIndex = value; }
        }

        public string FieldOccurance
        {
            get { return _fieldOccurance; }
            set { _fieldOccurance = value; }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        #endregion
    }
}
