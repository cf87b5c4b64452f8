/*
 * Backs OpenCallRecord's EMSSTATUSCHANGEDTIME element; the text is kept in the Value attribute,
 * which is empty on construction until assigned.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordEmsStatusChangedTime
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
