/*
 * Holds one named field value with its index and occurance, all as strings, with no logic beyond
 * get and set.
 */
namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    public class CrashStateSpecificItem
    {
        #region Private Variables
        /// <summary>
        /// None of the fields has an initializer, so each property returns null until it is
        /// assigned.
        /// </summary>
        private string _fieldName;
        private string _fieldData;
        private string _fieldIndex;
        private string _fieldOccurance;
        #endregion


        #region Public Get/Set
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        public string FieldData
        {
            get { return _fieldData; }
            set { _fieldData = value; }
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
        #endregion
    }
}
