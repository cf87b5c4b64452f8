/*
 * Carries one string through XmlSerializer as the Value attribute; the backing field begins as an
 * empty string until the setter changes it.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class DispatchRecordFinalizedID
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
