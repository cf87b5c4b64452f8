/*
 * Stores one address string in the Value attribute, defaulting to empty rather than null when
 * read.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
    public class FireInfoRecordIStreetApartment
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
