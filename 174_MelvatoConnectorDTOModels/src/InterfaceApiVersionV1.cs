/*
 * The underlying values are 0 and 1, not the version numbers in the names.
 */
namespace Melvato.Connector.DTO.Models
{
    public enum InterfaceApiVersionV1
    {
        v1_0_0 = 0,
        v2_0_0 = 1,
    }
}
