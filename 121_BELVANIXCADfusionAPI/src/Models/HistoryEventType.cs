/*
 * Kinds of history entries, serialized as names by StringEnumConverter. Reads ignore case and name
 * Comment as the default enum value.
 */
using BELVANIX.CADfusion.API.Converters.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BELVANIX.CADfusion.API.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonReadConverter(
       ConverterInclusion = JsonReadConverterInclusion.Inherit |
                            JsonReadConverterInclusion.CanRead,
       CaseSensitive = false,
       DefaultEnumValue = "Comment")]
    public enum HistoryEventType 
    {
        Comment,
        UnitStatusChange, 
        UnitRequest,
        UnitRequestResponse
    }
}
