/*
 * Describes an attachment by name, short and long description, optional upload time and a metadata
 * string, each under a lower-case JSON key. MetaData is a single string, so any structure inside
 * it is left to callers.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations
{
    public class Attachment
    {
        [JsonProperty("attachmentname")]
        public string AttachmentName { get; set; }

        [JsonProperty("shortdescription")]
        public string ShortDescription { get; set; }

        [JsonProperty("longdescription")]
        public string LongDescription { get; set; }

        [JsonProperty("uploadedtimestamp")]
        public DateTimeOffset? UploadedTimeStamp { get; set; }

        [JsonProperty("metadata")]
        public string MetaData { get; set; }
    }
}
