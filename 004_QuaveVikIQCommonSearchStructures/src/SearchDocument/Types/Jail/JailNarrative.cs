/*
 * Adds an agency code and an editor name to the shared Narrative type for jail records.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  public class JailNarrative : Narrative
  {
    [JsonProperty("agencycode")]
    public string AgencyCode { get; set; }

    [JsonProperty("editedby")]
    public string EditedBy { get; set; }

  } // End of JailNarrative.
} // End of Types.Jail
