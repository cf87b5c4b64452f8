/*
 * Search-document record for an organization, mapped to lowercase JSON keys by Json.NET with no
 * logic of its own. Its locations are a nested collection, while up to three contacts are held in
 * fixed numbered pairs of a type and a value. The timestamps are nullable, so missing dates stay
 * null.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using Newtonsoft.Json;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using System;
    using System.Collections.Generic;

    public class Organization
    {
        [JsonProperty("organizationid")]
        public string OrganizationId { get; set; }

        /// <summary>
        /// Nested collection serialized as a JSON array; it is null unless a caller assigns it.
        /// </summary>
        [JsonProperty("involvedlocations")]
        public ICollection<InvolvedLocation> InvolvedLocations { get; set; }

        [JsonProperty("attorneynamedescription")]
        public string AttorneyNameDescription { get; set; }

        /// <summary>
        /// Contacts use three fixed slots, each value paired with the type of the same number, so a
        /// fourth contact has no field to go into.
        /// </summary>
        [JsonProperty("contact1contacttype")]
        public string Contact1ContactType { get; set; }

        [JsonProperty("contact1value")]
        public string Contact1Value { get; set; }

        [JsonProperty("contact2contacttype")]
        public string Contact2ContactType { get; set; }

        [JsonProperty("contact2value")]
        public string Contact2Value { get; set; }

        [JsonProperty("contact3contacttype")]
        public string Contact3ContactType { get; set; }

        [JsonProperty("contact3value")]
        public string Contact3Value { get; set; }

        [JsonProperty("createdon")]
        public Nullable<DateTimeOffset> CreatedOn { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("modifiedon")]
        public Nullable<DateTimeOffset> ModifiedOn { get; set; }

        [JsonProperty("organizationname")]
        public string OrganizationName { get; set; }

        [JsonProperty("organizationtypedescription")]
        public string OrganizationTypeDescription { get; set; }
    }
}
