/*
 * Stores CREATEDID as the Value attribute string; it begins empty, so untouched instances
 * serialize an empty Value.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecordCreatedID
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
