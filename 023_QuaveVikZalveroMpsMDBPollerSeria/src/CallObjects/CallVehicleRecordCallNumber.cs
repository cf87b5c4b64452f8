/*
 * Holds the string for the CALLNUM element's Value attribute; it starts empty, so an untouched
 * instance writes Value="".
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecordCallNumber
    {
        private string _value = string.Empty;
        [XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
