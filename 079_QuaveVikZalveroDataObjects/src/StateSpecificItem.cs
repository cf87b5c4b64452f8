/*
 * StateSpecificItem holds one named field value as four strings: name, data, index and occurrence.
 * All four start empty. Index and occurrence are also strings, so no numeric range or format is
 * enforced on them.
 */
namespace QuaveVik.Zalvero.DataObjects
{
    public class StateSpecificItem : DataObject
    {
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

        private string _fieldName = string.Empty;
        private string _fieldData = string.Empty;
        private string _fieldIndex = string.Empty;
        private string _fieldOccurance = string.Empty;

        public StateSpecificItem() {}
    }
}
