/*
 * Wraps an identifier string as the Value attribute, empty by default and stored without
 * validation.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    public class FireInfoRecordCreatedID
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
}
