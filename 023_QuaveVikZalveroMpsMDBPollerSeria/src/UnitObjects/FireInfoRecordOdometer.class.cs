/*
 * Reading held as a string in the Value attribute; no number conversion or validation happens.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    public class FireInfoRecordOdometer
    {
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _value = string.Empty;
    }
}
