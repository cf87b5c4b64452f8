/*
 * Holds one string written as the Value attribute; the getter returns whatever was last set, or
 * empty if nothing was.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class DispatchRecordCombinedToCallNumber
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
