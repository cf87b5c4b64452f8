// The shared NIEM types of the CriminalHistory web reference, which its Reference.cs does not carry: the proxy needs
// its own (as the case file and correlated message proxies have theirs), since the PersonVehicleBoatQueryProxy
// ComplexObjectType includes that proxy's own types, whose XML names clash with this proxy's.
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy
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

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class AddressType : ComplexObjectType
    {
        public string StreetName { get; set; }
        public string StreetNumber { get; set; }
        public string ZipCode { get; set; }
        public string ZipCodeExtension { get; set; }
        public string City { get; set; }
        public string StateCode { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string SecondaryStreetAddress { get; set; }
        public string AddressCategoryCode { get; set; }
        public string AddressCategoryText { get; set; }
        public string DocumentedAddressDate { get; set; }
        public string AddressStartDate { get; set; }
        public string AddressEndDate { get; set; }
        public string AddressSuppressText { get; set; }
    }
}
