/*
 * Serialized by OpenCallRecord as the FUTUREDATE element, keeping its text unparsed in the Value
 * attribute, empty by default.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordFutureDate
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
