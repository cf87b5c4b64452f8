/*
 * Wraps one string that XmlSerializer writes as a Value attribute on its element; the value is an
 * empty string when never set.
 */
using System.Xml;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class OpenCallRecordVarPortion
    {
        private string _value = string.Empty;

        [XmlAttribute(AttributeName = "Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
