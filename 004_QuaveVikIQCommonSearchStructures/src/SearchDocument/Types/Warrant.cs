namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using Newtonsoft.Json;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Warrant search document built on DocumentBase. It adds nested collections under
    /// "_n"-prefixed keys and flat scalar fields. Each collection has a ShouldSerialize method,
    /// which Json.NET finds by the name pattern ShouldSerialize plus the property name and calls
    /// before writing that property. When the method returns false, the key is left out entirely
    /// instead of being written as null or an empty array. Scalar fields have no such method and
    /// are written under the usual serializer rules.
    /// </summary>
    public class Warrant : DocumentBase
    {
        [JsonProperty("_ninvolvedpeople")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }

        /// <summary>
        /// A null collection gives null, which is not true, so the method returns false. An empty
        /// collection gives false, and one or more items gives true. The method name must match the
        /// property name exactly, or Json.NET stops calling it and the key is always written.
        /// </summary>
        public bool ShouldSerializeInvolvedPeople()
        {
            return InvolvedPeople?.Any() == true;
        }

        [JsonProperty("_ninvolvedvehicles")]
        public ICollection<InvolvedVehicle> InvolvedVehicles { get; set; }

        public bool ShouldSerializeInvolvedVehicles()
        {
            return InvolvedVehicles?.Any() == true;
        }

        [JsonProperty("_nnarratives")]
        public ICollection<Narrative> Narratives { get; set; }

        public bool ShouldSerializeNarratives()
        {
            return Narratives?.Any() == true;
        }

        [JsonProperty("_ndisposition")]
        public ICollection<Disposition> Dispositions { get; set; }

        public bool ShouldSerializeDispositions()
        {
            return Dispositions?.Any() == true;
        }

        /// <summary>
        /// ServiceAttempts here are the records defined in ServiceAttempt; the same omit-when-empty
        /// rule applies.
        /// </summary>
        [JsonProperty("_nserviceattempts")]
        public ICollection<ServiceAttempt> ServiceAttempts { get; set; }

        public bool ShouldSerializeServiceAttempts()
        {
            return ServiceAttempts?.Any() == true;
        }

        [JsonProperty("_nwarrantcharges")]
        public ICollection<WarrantCharge> WarrantCharges { get; set; }

        public bool ShouldSerializeWarrantCharges()
        {
            return WarrantCharges?.Any() == true;
        }

        /// <summary>
        /// Nullable, so an unknown state stays null rather than reading as not active or not
        /// served.
        /// </summary>
        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("served")]
        public bool? Served { get; set; }

        [JsonProperty("agencyjurisdictionid")]
        public string AgencyJurisdictionID { get; set; }

        [JsonProperty("agencyjurisdictionname")]
        public string AgencyJurisdictionName { get; set; }

        [JsonProperty("arrestflag")]
        public string ArrestFlag { get; set; }

        [JsonProperty("associatedcasenumber")]
        public string AssociatedCaseNumber { get; set; }

        [JsonProperty("associatednumber1")]
        public string AssociatedNumber1 { get; set; }

        [JsonProperty("associatednumbertype1")]
        public string AssociatedNumberType1 { get; set; }

        [JsonProperty("beatcode")]
        public string BeatCode { get; set; }

        [JsonProperty("beattext")]
        public string BeatText { get; set; }

        /// <summary>
        /// Whole numbers only; the unit is not set here. FineAmount further down is a string
        /// instead.
        /// </summary>
        [JsonProperty("bondamount")]
        public Nullable<long> BondAmount { get; set; }

        [JsonProperty("citywarrantcode")]
        public string CityWarrantCode { get; set; }

        [JsonProperty("citywarrantdescription")]
        public string CityWarrantDescription { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        /// <summary>
        /// All five warrant dates are nullable DateTimeOffset values, so each can be absent on its
        /// own and keeps its offset when present.
        /// </summary>
        [JsonProperty("dateexpiration")]
        public Nullable<DateTimeOffset> DateExpiration { get; set; }

        [JsonProperty("dateissued")]
        public Nullable<DateTimeOffset> DateIssued { get; set; }

        [JsonProperty("datereceived")]
        public Nullable<DateTimeOffset> DateReceived { get; set; }

        [JsonProperty("datereturned")]
        public Nullable<DateTimeOffset> DateReturned { get; set; }

        [JsonProperty("dateserved")]
        public Nullable<DateTimeOffset> DateServed { get; set; }

        [JsonProperty("dispositionstatuscode")]
        public string DispositionStatusCode { get; set; }

        /// <summary>
        /// Text for DispositionStatusCode; the two are set separately and not checked against each
        /// other.
        /// </summary>
        [JsonProperty("dispositionstatustext1")]
        public string DispositionStatusText1 { get; set; }

        [JsonProperty("districtjusticenumber")]
        public string DistrictJusticeNumber { get; set; }

        [JsonProperty("entrylevel")]
        public string EntryLevel { get; set; }

        [JsonProperty("extradition")]
        public string Extradition { get; set; }

        [JsonProperty("extraditionstatus")]
        public string ExtraditionStatus { get; set; }

        [JsonProperty("filecontrolnumber")]
        public string FileControlNumber { get; set; }

        [JsonProperty("fineamount")]
        public string FineAmount { get; set; }

        [JsonProperty("howreceivedcode")]
        public string HowReceivedCode { get; set; }

        [JsonProperty("howreceivedtext")]
        public string HowReceivedText { get; set; }

        [JsonProperty("howservedcode")]
        public string HowServedCode { get; set; }

        [JsonProperty("howservedtext")]
        public string HowServedText { get; set; }

        [JsonProperty("issuedby")]
        public string IssuedBy { get; set; }

        [JsonProperty("officeridentification")]
        public string OfficerIdentification { get; set; }

        [JsonProperty("officername")]
        public string OfficerName { get; set; }

        /// <summary>
        /// Nullable long, like BondAmount, so a missing total stays null rather than zero.
        /// </summary>
        [JsonProperty("totalbailamount")]
        public Nullable<long> TotalBailAmount { get; set; }

        [JsonProperty("warrantnumber")]
        public string WarrantNumber { get; set; }

        [JsonProperty("warranttypecode")]
        public string WarrantTypeCode { get; set; }

        [JsonProperty("warranttypetext")]
        public string WarrantTypeText { get; set; }
    }
}
