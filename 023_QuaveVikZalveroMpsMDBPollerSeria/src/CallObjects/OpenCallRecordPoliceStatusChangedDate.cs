/*
 * Maps to the POLICESTATUSCHANGEDDATE element of OpenCallRecord; its text is the Value attribute
 * and defaults to empty.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordPoliceStatusChangedDate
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
