using BELVANIX.CADfusion.API.Converters.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// The PollerConnectionStatus represents the status of the connection between CADfusion and the adapter
    /// over which updates are polled and refreshes are requested
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonReadConverter(
        ConverterInclusion = JsonReadConverterInclusion.Inherit |
            JsonReadConverterInclusion.CanRead,
        CaseSensitive = false,
        DefaultEnumValue = "CADfusionStartupConnected")]
    public enum PollerConnectionStatus
    {
        /// <summary>
        /// Values are written and read by name. The read attribute names CADfusionStartupConnected
        /// as its default, so renaming that member or the others changes what is exchanged.
        /// </summary>
        CADfusionStartupConnected,
        CADfusionStartupDisconnected,
        CADfusionConnected,
        CADfusionDisconnected,
        CADfusionShutdown
    }
}
