/*
 * Secure connection protocol values; Unknown is zero, so an unset field defaults to it.
 */
namespace Melvato.Connector.DTO.Models.Communication
{
    public enum SecureConnectionProtocolV1
    {
        Unknown = 0,
        v1_0_0=1,
        AesOverSslStream=2,
        AesWithInitializationVectorRotation=3
    }
}
