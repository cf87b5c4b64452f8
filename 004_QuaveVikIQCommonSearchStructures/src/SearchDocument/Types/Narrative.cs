/*
 * Holds one narrative entry, of the kind kept in Incident.Narratives under "_nnarratives": who
 * entered it and when, its title and text, and the officers tied to it. The fields map to
 * lowercase JSON keys. Because there are no ShouldSerialize methods, null fields follow whatever
 * null handling the serializer is configured with.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using System;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using Newtonsoft.Json;


    public class Narrative
    {
        [JsonProperty(PropertyName="enteredby")]
        public string EnteredBy { get; set; }

        [JsonProperty(PropertyName="dateentered")]
        public System.Nullable<System.DateTimeOffset> DateEntered { get; set; }

        [JsonProperty(PropertyName="narrativetext")]
        public string NarrativeText { get; set; }

        [JsonProperty(PropertyName="title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName="officerid")]
        public string OfficerId { get; set; }

        [JsonProperty(PropertyName="officername")]
        public string OfficerName { get; set; }

        [JsonProperty(PropertyName="approvingofficername")]
        public string ApprovingOfficerName { get; set; }

    }
}
