/*
 * Computes a certificate fingerprint as the SHA-256 hash of its complete DER-encoded raw data, 32
 * bytes long.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Melvato.Crypto.Extensions
{
    public static class X509Certificate2Extensions
    {
        public static byte[] FingerprintSha256(this X509Certificate2 cert)
        {
            var sha256 = SHA256.Create();
            return sha256.ComputeHash(cert.RawData);
        }
    }
}
