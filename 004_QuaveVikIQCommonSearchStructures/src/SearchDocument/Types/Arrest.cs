/*
 * Defines the arrest record that Newtonsoft.Json writes to and reads from search documents. It
 * extends DocumentBase with seven child collections plus flat date and text fields. Each
 * collection has a JsonProperty key and a matching ShouldSerialize method, which Json.NET finds by
 * name and calls before writing that property, so a null or empty collection is left out of the
 * output. The scalar fields have no such guard, so whether their nulls appear depends on the
 * serializer's own settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    /// <summary>
    /// The JsonProperty attributes below fix every key. Renaming a C# property leaves the stored
    /// field name unchanged. Editing an attribute string changes the key, and documents written
    /// under the old key no longer fill that property on read.
    /// </summary>
    public class Arrest : DocumentBase
    {
        [Newtonsoft.Json.JsonProperty("_ninvolvedlocations")]
        public ICollection<InvolvedLocation> InvolvedLocations { get; set; }
        /// <summary>
        /// Json.NET links this method to InvolvedLocations only through the ShouldSerialize prefix
        /// plus the exact property name. If the property is renamed but the method is not, the
        /// check is no longer found and the collection is written whatever it holds.
        /// </summary>
        public bool ShouldSerializeInvolvedLocations()
        {
            // The null-conditional call gives null for a null collection, and null == true is
            // false, so both null and empty return false. A list with one element returns true.
            return InvolvedLocations?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ninvolvedpeople")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        public bool ShouldSerializeInvolvedPeople()
        {
            return InvolvedPeople?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ninvolvedvehicles")]
        public ICollection<InvolvedVehicle> InvolvedVehicles { get; set; }
        public bool ShouldSerializeInvolvedVehicles()
        {
            return InvolvedVehicles?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ninvolvedproperty")]
        public ICollection<InvolvedProperty> InvolvedProperty { get; set; }
        public bool ShouldSerializeInvolvedProperty()
        {
            return InvolvedProperty?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_nnarratives")]
        public ICollection<Narrative> Narratives { get; set; }
        public bool ShouldSerializeNarratives()
        {
            return Narratives?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ncharges")]
        public ICollection<Charge> Charges { get; set; }
        public bool ShouldSerializeCharges()
        {
            return Charges?.Any() == true;
        }

        /// <summary>
        /// This arrest-level list is independent of the Dispositions inside each Charge, which use
        /// the key _ndisposition. Nothing here copies, links or deduplicates entries between the
        /// two.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_ndispositions")]
        public ICollection<Disposition> Dispositions { get; set; }
        public bool ShouldSerializeDispositions()
        {
            return Dispositions?.Any() == true;
        }

        /// <summary>
        /// The five date fields are nullable DateTimeOffset, so an unset value stays null instead
        /// of defaulting to DateTimeOffset.MinValue. Nothing here orders them, so a release date
        /// earlier than the arrest date is accepted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("datearrest")]
        public DateTimeOffset? DateArrest { get; set; }

        [Newtonsoft.Json.JsonProperty("datebooked")]
        public DateTimeOffset? DateBooked { get; set; }

        [Newtonsoft.Json.JsonProperty("datecourt")]
        public DateTimeOffset? DateCourt { get; set; }

        [Newtonsoft.Json.JsonProperty("datereleased")]
        public DateTimeOffset? DateReleased { get; set; }

        [Newtonsoft.Json.JsonProperty("datetimeadmission")]
        public DateTimeOffset? DateTimeAdmission { get; set; }

        [Newtonsoft.Json.JsonProperty("agencyjurisdictionid")]
        public string AgencyJurisdictionID { get; set; }

        [Newtonsoft.Json.JsonProperty("agencyjurisdictionname")]
        public string AgencyJurisdictionName { get; set; }

        [Newtonsoft.Json.JsonProperty("approvingofficeridentification")]
        public string ApprovingOfficerIdentification { get; set; }

        [Newtonsoft.Json.JsonProperty("approvingofficername")]
        public string ApprovingOfficerName { get; set; }

        [Newtonsoft.Json.JsonProperty("arresttransactionnumber")]
        public string ArrestTransactionNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("arrestingagencyjurisdictionidentification")]
        public string ArrestingAgencyJurisdictionIdentification { get; set; }

        /// <summary>
        /// The C# name and the JSON key share this spelling. Changing one without the other alters
        /// either code references or the stored field name, not both.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("arrestingagencyjusrisdictionname")]
        public string ArrestingAgencyJusrisdictionName { get; set; }

        [Newtonsoft.Json.JsonProperty("arresttypecode")]
        public string ArrestTypeCode { get; set; }

        [Newtonsoft.Json.JsonProperty("arresttypetext")]
        public string ArrestTypeText { get; set; }

        [Newtonsoft.Json.JsonProperty("bondreleaseinformation")]
        public string BondReleaseInformation { get; set; }

        [Newtonsoft.Json.JsonProperty("bookingofficeridentification")]
        public string BookingOfficerIdentification { get; set; }

        [Newtonsoft.Json.JsonProperty("bookingofficername")]
        public string BookingOfficerName { get; set; }

        [Newtonsoft.Json.JsonProperty("casenumber")]
        public string CaseNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("holdingofficerorfacility")]
        public string HoldingOfficerOrFacility { get; set; }

        [Newtonsoft.Json.JsonProperty("locationtract")]
        public string LocationTract { get; set; }

        [Newtonsoft.Json.JsonProperty("officername")]
        public string OfficerName { get; set; }

        [Newtonsoft.Json.JsonProperty("officername2")]
        public string OfficerName2 { get; set; }

        [Newtonsoft.Json.JsonProperty("reason")]
        public string Reason { get; set; }

        [Newtonsoft.Json.JsonProperty("releasedtoagency")]
        public string ReleasedToAgency { get; set; }

        [Newtonsoft.Json.JsonProperty("releasingofficeridentification")]
        public string ReleasingOfficerIdentification { get; set; }

        [Newtonsoft.Json.JsonProperty("releasingofficername")]
        public string ReleasingOfficerName { get; set; }

        [Newtonsoft.Json.JsonProperty("reportingofficeridentification")]
        public string ReportingOfficerIdentification { get; set; }

        [Newtonsoft.Json.JsonProperty("reportingofficername")]
        public string ReportingOfficerName { get; set; }
    }
}
