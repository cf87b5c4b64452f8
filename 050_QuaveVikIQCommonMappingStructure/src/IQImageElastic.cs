/*
 * Copies IQImage's metadata without the image string or the deletion flag, and fixes the lowercase
 * JSON key each property uses through Newtonsoft attributes.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class IQImageElastic
    {
        /// <summary>
        /// Keys come from these attributes, so renaming a C# property leaves the JSON unchanged.
        /// </summary>
        [JsonProperty("iqimageidentifier")]
        public string IQImageIdentifier { get; set; }
        [JsonProperty("imagetakentimestamp")]
        public DateTimeOffset? ImageTakenTimeStamp { get; set; }
        [JsonProperty("isprimaryview")]
        public bool IsPrimaryView { get; set; }
        [JsonProperty("shortdescription")]
        public string ShortDescription { get; set; }
        [JsonProperty("longdescription")]
        public string LongDescription { get; set; }
        /// <summary>
        /// Not created here, so this may be null, unlike in IQImage.
        /// </summary>
        [JsonProperty("coordinates")]
        public GeoCoordinates GeoCoordinates { get; set; }
    }
}
