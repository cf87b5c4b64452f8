using Melvato.Client.Lib.Extensions;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO.Models.Communication;
using Melvato.Crypto;
using MorseL.Client;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace Melvato.Connector.Extensions
{
    public static class ConnectionExtensions
    {
        /// <summary>
        /// Creates a fresh AES key and IV, sends them encrypted under the Melvato certificate's RSA
        /// public key, and returns the key only if the remote side accepts. Otherwise it throws.
        /// The caller owns the returned Aes.
        /// </summary>
        public static async Task<Aes> NegotiateSecureCommunication(this IConnection connection, PublicKeyResponseV1 publicKeys, TimeSpan connectionTimeout)
        {
            X509Certificate2 cert = new X509Certificate2(publicKeys.Melvato);
            Aes sharedKey = Aes.Create();

            sharedKey.Padding = PaddingMode.PKCS7;
            sharedKey.Mode = CipherMode.CBC;
            sharedKey.GenerateKey();
            sharedKey.GenerateIV();

            // Key and IV must be generated before this point, because the parameters are built
            // from sharedKey here.
            CryptoParameters serializedKey = new CryptoParameters(sharedKey);
            byte[] encryptedSharedKey = null;

            using (RSA key = cert.GetRSAPublicKey())
            {
                encryptedSharedKey = key.Encrypt(serializedKey.ToBytes(), RSAEncryptionPadding.OaepSHA1);
            }

            // Comparing with true makes a null protocol or feature list count as unsupported, not
            // as an error.
            var useAesOverSslStream = publicKeys.SupportedProtocols?.Contains(SecureConnectionProtocolV1.AesOverSslStream) == true;
            var encryptedCertificateChallenge = publicKeys.SupportedConnectionProtocolFeatures?.Contains(ConnectionProtocolFeatureV1.EncryptedCertificateChallenge) == true;

            // Each remote call gets its own token source, so the timeout bounds that call alone.
            using (var cts = new CancellationTokenSource(connectionTimeout))
            {
                if (!await connection.InvokeWrappedAsync<bool>("EstablishSecureConnection", cts.Token, encryptedSharedKey, useAesOverSslStream, encryptedCertificateChallenge))
                {
                    throw new Exception("Failed to negotiate secure connection.");
                }
            }

            return sharedKey;
        }

        /// <summary>
        /// Mutual proof. Our random challenge goes out encrypted to Melvato's certificate. The
        /// reply, readable only with our client certificate, must echo that challenge and Melvato's
        /// public key. Then we answer the server's own challenge. Returns the server's verdict and
        /// throws on any mismatch.
        /// </summary>
        public static async Task<bool> NegotiateCertificateChallenge(this IConnection connection, X509Certificate2 clientCertificate, byte[] melvatoPublicKey, TimeSpan connectionTimeout)
        {
            var serverChallenge = new ServerCertificateChallengeV1
            {
                PublicKey = clientCertificate.RawData,
                Challenge = Guid.NewGuid().ToString()
            };
            var melvatoCertificate = new X509Certificate2(melvatoPublicKey);

            var encryptedServerChallenge = await CryptoObject<ServerCertificateChallengeV1>.EncryptObjectAsync(serverChallenge, melvatoCertificate);
            CryptoObject<ServerCertificateChallengeResponseV1> encryptedChallengeResponse;
            using (var cts = new CancellationTokenSource(connectionTimeout))
            {
                encryptedChallengeResponse = await connection.InvokeWrappedAsync<CryptoObject<ServerCertificateChallengeResponseV1>>("RequestCertificateChallenge", cts.Token, encryptedServerChallenge);
            }

            if (encryptedChallengeResponse == null)
            {
                throw new Exception("Client Certificate Challenge failed.");
            }

            var challengeResponse = await encryptedChallengeResponse.GetObjectAsync(clientCertificate);
            // Compares raw certificate bytes, so the reply must report exactly the certificate
            // passed as melvatoPublicKey.
            if (!challengeResponse.PublicKey.SequenceEqual(melvatoPublicKey))
            {
                throw new Exception("Melvato public key did not match reported public key");
            }

            if (!string.Equals(serverChallenge.Challenge, challengeResponse.ConfirmedChallenge))
            {
                throw new Exception("Challenge text did not match confirmed challenge text");
            }

            // The server's challenge is answered only after both checks above have passed.
            var encryptedChallengeResponseAnswer = await CryptoObject<ClientCertificateChallengeResponseV1>.EncryptObjectAsync(new ClientCertificateChallengeResponseV1
            {
                ConfirmedChallenge = challengeResponse.Challenge
            }, melvatoCertificate);

            if (encryptedChallengeResponseAnswer == null)
            {
                throw new Exception("Client Certificate Challenge Response was null");
            }

            using (var cts = new CancellationTokenSource(connectionTimeout))
            {
                return await connection.InvokeWrappedAsync<bool>("CertificateChallengeResponse", cts.Token, encryptedChallengeResponseAnswer);
            }
        }
    }
}
