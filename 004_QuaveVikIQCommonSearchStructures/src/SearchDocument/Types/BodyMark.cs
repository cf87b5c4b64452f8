/*
 * Holds one body mark as four plain strings that Newtonsoft.Json maps to lowercase keys, with no
 * collections or ShouldSerialize guards.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class BodyMark
    {
        [Newtonsoft.Json.JsonProperty("bodylocation")]
        public string BodyLocation { get; set; }

        [Newtonsoft.Json.JsonProperty("description")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("smtcode")]
        public string SMTCode { get; set; }

        [Newtonsoft.Json.JsonProperty("smtdescription")]
        public string SMTDescription { get; set; }
    }
}
