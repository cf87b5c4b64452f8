/*
 * Carries a map API key and a geocoding switch, off by default.
 */
namespace Melvato.Connector.DTO.Models
{
    public class GoogleMapSettings
    {
        public string ApiKey { get; set; }
        public bool EnableGeocoding { get; set; }
    }
}
