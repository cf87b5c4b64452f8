/*
 * OpenCallRecord writes this under the short tag NUMDUPCALLS; the value is kept as text in the
 * Value attribute, empty by default.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordNumberDuplicateCalls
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
