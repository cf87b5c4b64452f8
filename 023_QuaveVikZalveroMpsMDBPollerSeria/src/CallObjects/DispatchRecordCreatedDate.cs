/*
 * Wraps one string exposed as the Value XML attribute; it is empty on construction and only
 * changes through the setter.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class DispatchRecordCreatedDate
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
