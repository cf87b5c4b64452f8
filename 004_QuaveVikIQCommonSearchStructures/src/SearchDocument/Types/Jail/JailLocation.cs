using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  /// <summary>
  /// Internal, so it is usable only inside this assembly; it adds firezone to the Location fields.
  /// </summary>
  internal class JailLocation : Location
  {
    [JsonProperty("firezone")]
    public string FireZone { get; set; }
  }
} //End of Search. Types. Jail
