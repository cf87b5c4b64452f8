/*
 * Six named result values with implicit numbers, from zero for Success to five.
 */
namespace Melvato.Connector.Extensions
{
    public enum GeocodeResult
    {
        Success,
        CacheResultFound,
        GeoCodeFailed,
        AddressValidationFailed,
        AddressInfoMissing,
        ClosedOrInactive
    }
}
