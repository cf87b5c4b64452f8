/*
 * Challenge and response pair: the response repeats the public key and challenge and adds a
 * confirmed challenge string.
 */
namespace Melvato.Connector.DTO.Models
{
    public class ServerCertificateChallengeResponseV1
    {
        public byte[] PublicKey { get; set; }
        public string Challenge { get; set; }
        public string ConfirmedChallenge { get; set; }
    }

    public class ServerCertificateChallengeV1
    {
        public byte[] PublicKey { get; set; }
        public string Challenge { get; set; }
    }
}
