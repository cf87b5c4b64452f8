/*
 * Appears in OpenCallRecord as CALLMODIFIEDSEC, holding one string in the Value attribute that
 * stays empty until something sets it.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordCallModifiedSec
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
