/*
 * Connection protocol feature values; Unknown is zero, so an unset field defaults to it.
 */
namespace Melvato.Connector.DTO.Models.Communication
{
    public enum ConnectionProtocolFeatureV1
    {
        Unknown=0,
        GzipCompression=1,
        EncryptedCertificateChallenge=2
    }
}
