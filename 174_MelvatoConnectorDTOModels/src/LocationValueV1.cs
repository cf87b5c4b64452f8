/*
 * Typed target of FieldValueV1.AsLocation: a type tag plus coordinate and free-text slots.
 */
namespace Melvato.Connector.DTO.Models
{
    public class LocationValueV1
    {
        public LocationValueTypeV1 ValueType { get; set; }

        public GeoCoordinateV1 GeoCoordinateValue { get; set; }

        public string FreeFormLocationValue { get; set; }
    }
}
