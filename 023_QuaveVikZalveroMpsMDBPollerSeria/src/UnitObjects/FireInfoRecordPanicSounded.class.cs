/*
 * Stores one string in the Value attribute; any text is kept as-is, and it defaults to empty.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    public class FireInfoRecordPanicSounded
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
