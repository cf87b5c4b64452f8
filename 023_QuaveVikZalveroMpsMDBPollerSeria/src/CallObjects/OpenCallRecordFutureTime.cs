/*
 * Backs the FUTURETIME element of OpenCallRecord; one string in the Value attribute, starting as
 * the empty string until assigned.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordFutureTime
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
