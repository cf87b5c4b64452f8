/*
 * Flat record describing one firearm inside a search document. Json.NET maps it to lowercase keys
 * given by the JsonProperty attributes, and it holds no logic. Measurements and value are kept as
 * strings, so they are stored as given without numeric parsing. Each date is a nullable
 * DateTimeOffset, so a missing date stays null instead of a default date. The related-offense
 * fields flatten one offense's details directly onto the gun.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using Newtonsoft.Json;
    using System;

    public class Gun
    {
        [JsonProperty("barrellength")]
        public string BarrelLength { get; set; }

        [JsonProperty("caliber")]
        public string Caliber { get; set; }

        [JsonProperty("classdescription")]
        public string ClassDescription { get; set; }

        /// <summary>
        /// Nullable, like the other dates here, so an unknown time is null rather than
        /// DateTimeOffset.MinValue; the offset is kept with the value.
        /// </summary>
        [JsonProperty("createdon")]
        public Nullable<DateTimeOffset> CreatedOn { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("evidenceitemnumber")]
        public string EvidenceItemNumber { get; set; }

        [JsonProperty("firearmtypedescription")]
        public string FirearmTypeDescription { get; set; }

        [JsonProperty("gunactiondescription")]
        public string GunActionDescription { get; set; }

        [JsonProperty("holdreason")]
        public string HoldReason { get; set; }

        [JsonProperty("jurisdictionrecovereddescription")]
        public string JurisdictionRecoveredDescription { get; set; }

        [JsonProperty("makedescription")]
        public string MakeDescription { get; set; }

        [JsonProperty("modeldescription")]
        public string ModelDescription { get; set; }

        [JsonProperty("modifiedon")]
        public Nullable<DateTimeOffset> ModifiedOn { get; set; }

        [JsonProperty("recovereddate")]
        public Nullable<DateTimeOffset> RecoveredDate { get; set; }

        /// <summary>
        /// A string, so any currency symbols or formatting in the source pass through unchanged and
        /// no arithmetic is done on it.
        /// </summary>
        [JsonProperty("recoveredvalue")]
        public string RecoveredValue { get; set; }

        /// <summary>
        /// This and the fields below describe a single related offense. A gun tied to several
        /// offenses can carry only one set here.
        /// </summary>
        [JsonProperty("relatedoffensedescription")]
        public string RelatedOffenseDescription { get; set; }

        [JsonProperty("relatedoffensestatutedescription")]
        public string RelatedOffenseStatuteDescription { get; set; }

        [JsonProperty("relatedoffensetypedescription")]
        public string RelatedOffenseTypeDescription { get; set; }

        [JsonProperty("relatedoffenseucrclass")]
        public string RelatedOffenseUcrClass { get; set; }

        [JsonProperty("relatedoffenseucrsubclass")]
        public string RelatedOffenseUcrSubclass { get; set; }

        [JsonProperty("relatedoffenseviolationcode")]
        public string RelatedOffenseViolationCode { get; set; }

        [JsonProperty("relatedto")]
        public string RelatedTo { get; set; }

        [JsonProperty("securedlocationdescription")]
        public string SecuredLocationDescription { get; set; }

        /// <summary>
        /// Stored as given; nothing here normalizes case or spacing, so exact-match searches depend
        /// on how the value was supplied.
        /// </summary>
        [JsonProperty("serialnumber")]
        public string SerialNumber { get; set; }

        [JsonProperty("statusdescription")]
        public string StatusDescription { get; set; }
    }
}
