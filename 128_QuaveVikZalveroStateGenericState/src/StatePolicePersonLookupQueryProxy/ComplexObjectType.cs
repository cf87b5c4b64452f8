// The shared NIEM types of the StatePolicePersonLookup web reference, which its files do not carry: the proxy needs
// its own (as the criminal history proxy), since the PersonVehicleBoatQueryProxy ComplexObjectType includes that
// proxy's own types, whose XML names clash with this proxy's.
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://niem.gov/niem/structures/2.0")]
    public abstract class ComplexObjectType
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, DataType = "ID")]
        public string id { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, DataType = "IDREFS")]
        public string metadata { get; set; }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, DataType = "IDREFS")]
        public string linkMetadata { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ServiceHeaderType : ComplexObjectType
    {
        public string SourceORI { get; set; }
        public string UserID { get; set; }
        public string SendMessageTo { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonNameType : ComplexObjectType
    {
        public string PersonGivenName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
    }
}
