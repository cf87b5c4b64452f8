/*
 * Wraps the CREATEDTIME string in a Value attribute, empty until set, and never parses it as a
 * time.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecordCreatedTime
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
