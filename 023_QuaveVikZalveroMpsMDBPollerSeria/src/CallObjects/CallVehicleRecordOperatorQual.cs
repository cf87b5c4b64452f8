/*
 * Wraps the OPERATORQUAL string in a Value attribute, beginning empty and stored as received.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecordOperatorQual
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
