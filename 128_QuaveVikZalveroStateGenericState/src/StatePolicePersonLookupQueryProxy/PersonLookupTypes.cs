// The person-lookup request and response types of the StatePolicePersonLookup web reference that its
// Reference.cs does not carry, written from what the COLLECTV2 builders and parsers read and set.
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class PersonLookupRequestType : ComplexObjectType
    {
        [XmlElement(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader { get; set; }
        public PersonLookupRecordType PersonLookupRecord { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class PersonLookupRecordType : ComplexObjectType
    {
        public PersonNameType PersonName { get; set; }
        public string PersonBirthDate { get; set; }
        public string CaseTrackingID { get; set; }
        public string Operator { get; set; }
        public PersonNameType Requester { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class PersonLookupResponseType : ComplexObjectType
    {
        [XmlElement("RapHitRecord", typeof(RapHitRecordType))]
        [XmlElement("AliasRecord", typeof(AliasRecordType))]
        public ComplexObjectType[] Items { get; set; }
        [XmlElement("Caveats")]
        public CaveatTextType[] Caveats { get; set; }
        public ErrorInfoSectionType ErrorInfoSection { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/messages/1.1")]
    public class RapSheetLookupRequestType : ComplexObjectType
    {
        [XmlElement(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public ServiceHeaderType ServiceHeader { get; set; }
        public RapHitRecordType RapHitRecord { get; set; }
        public PersonNameType Requester { get; set; }
        public string Operator { get; set; }
        public string CaseTrackingID { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class RapSheetType : ComplexObjectType
    {
        public PersonType Person { get; set; }
        public string PersonFBIID { get; set; }
        public string SubjectSPBINumber { get; set; }
        public string IIIDate { get; set; }
        public string IIIStatus { get; set; }
        public string FelonyIndicator { get; set; }
        public string AlienRegistrationNumber { get; set; }
        public string InmateNumber { get; set; }
        [XmlElement("CriminalRecord")]
        public CriminalRecordType[] CriminalRecords { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CriminalRecordType : ComplexObjectType
    {
        public PersonNameType PersonName { get; set; }
        public string PersonBirthDate { get; set; }
        public string PersonSSNID { get; set; }
        public AddressType Address { get; set; }
        public string DocketID { get; set; }
        public string DateOfArrest { get; set; }
        public string DateofConviction { get; set; }
        public string ArrestingAgencyName { get; set; }
        public string ArrestingAgencyCaseID { get; set; }
        public string LocationHeld { get; set; }
        public string BondAmount { get; set; }
        public string BondType { get; set; }
        public string RearrestDate { get; set; }
        public string VOPDate { get; set; }
        public string FingerprintSupported { get; set; }
        public string AlcoholIndicator { get; set; }
        public string NarcoticsIndicator { get; set; }
        public string FamilyViolenceIndicator { get; set; }
        public string CDLIndicator { get; set; }
        public string CommercialVehicleIndicator { get; set; }
        public string HazardousMaterialsIndicator { get; set; }
        [XmlElement("UARNumber")]
        public string[] UARNumber { get; set; }
        [XmlElement("Charge")]
        public ChargeType[] Charge { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class DocketType : ComplexObjectType
    {
        public PersonNameType PersonName { get; set; }
        public string PersonBirthDate { get; set; }
        public string DateOfArrest { get; set; }
        public string DocketID { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ErrorInfoSectionType : ComplexObjectType
    {
        [XmlElement("Errors")]
        public ErrorType[] Errors { get; set; }
    }

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CaveatTextType
    {
        public CaveatTextType()
        {
            AlertStyleCode = CaveatTextTypeAlertStyleCode.INFO;
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValue(CaveatTextTypeAlertStyleCode.INFO)]
        public CaveatTextTypeAlertStyleCode AlertStyleCode { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
