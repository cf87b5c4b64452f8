/*
 * Serialized by OpenCallRecord as the CALLMODIFIEDDATE element; its string sits in the Value
 * attribute and begins as empty.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordCallModifiedDate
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
