/*
 * Code held as text in the Value attribute, passed through without lookup or validation.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    public class FireInfoRecordDutyCode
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
