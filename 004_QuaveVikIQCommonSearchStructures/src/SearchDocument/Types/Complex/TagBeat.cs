/*
 * Pairs a beat code with a name. Without JsonProperty attributes, the keys default to the property
 * names.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex
{
    public class TagBeat
    {
        public string BeatCode { get; set; }
        public string BeatName { get; set; }
    }
}
