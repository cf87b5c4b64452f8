/*
 * Holds a single string serialized as the Value attribute; a new instance reads back as empty, not
 * null, until something sets it.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class DispatchRecordCitationsNotUsed
    {
        private string _value = string.Empty;
        
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
