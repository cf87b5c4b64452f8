/*
 * Carries OPERATORSTREETNUM as text, not a number, in a Value attribute that starts as an empty
 * string.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecordOperatorStreetNumber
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
