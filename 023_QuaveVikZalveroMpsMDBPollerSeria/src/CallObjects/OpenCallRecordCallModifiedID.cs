/*
 * Backs the CALLMODIFIEDID element of OpenCallRecord; the string travels as the Value attribute
 * and starts out as the empty string.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordCallModifiedID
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
