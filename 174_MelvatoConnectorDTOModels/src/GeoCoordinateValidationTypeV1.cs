/*
 * None is 0 and the rest follow implicitly: Agency 1, Google 2, Cached 3.
 */
namespace Melvato.Connector.DTO.Models
{
    public enum GeoCoordinateValidationTypeV1
    {
        None = 0,
        Agency,
        Google,
        Cached
    }
}
