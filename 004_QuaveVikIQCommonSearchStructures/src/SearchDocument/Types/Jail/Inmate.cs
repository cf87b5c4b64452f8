/*
 * Maps an inmate's JSON document: two balance values and an editor name kept as strings, plus the
 * person as an InvolvedPerson from the Associations namespace.
 */
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  public class Inmate
  {
    [JsonProperty("currentInmatebalance")]
    public string CurrentInmateBalance { get; set; }

    [JsonProperty("currentinmatewrbalance")]
    public string CurrentInmateWRBalance { get; set; }

    [JsonProperty("editedby")]
    public string editedby { get; set; }

    [JsonProperty("person")]
    public InvolvedPerson Person { get; set; }
  } // End of Inmate.
} // End of Types.
