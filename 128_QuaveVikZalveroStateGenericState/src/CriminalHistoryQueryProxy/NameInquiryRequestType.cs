// The name inquiry request of the CriminalHistory web reference, which its Reference.cs does not carry,
// written from what the COLLECTV2 request builder sets (its SIDInquiryRequestType sibling is the pattern).
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "https://collect.prodcjis.ct.gov/ctsp/NLETS/1.1")]
    public class NameInquiryRequestType
    {
        public ServiceHeaderType ServiceHeader { get; set; }
        [XmlElement("StateCode")]
        public string[] StateCode { get; set; }
        public string Purpose { get; set; }
        public PersonNameType Requester { get; set; }
        public PersonNameType Operator { get; set; }
        public string Reason { get; set; }
        public PersonNameType Name { get; set; }
        public string PersonBirthDate { get; set; }
        public string PersonSexCode { get; set; }
        public string PersonRaceCode { get; set; }
        public string PersonSSNID { get; set; }
        public PersonMiscNumberType PersonMiscNumberRecord { get; set; }
        public string Score { get; set; }
    }
}
