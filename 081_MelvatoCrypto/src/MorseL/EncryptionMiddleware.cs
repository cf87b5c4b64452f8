/*
 * Encrypts outgoing messages and decrypts incoming ones with a shared AES key, and passes data
 * through untouched when no key is set. On send, the next handler writes plaintext into a chain
 * that AES-encrypts and then Base64-encodes into the transport stream. On receive, the transport
 * stream is Base64-decoded and then AES-decrypted before the next handler reads it. With
 * SupportsIvRotation on, each send prefixes a fresh IV that the receiver reads first, so both ends
 * need the same setting.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MorseL.Client.Middleware;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Melvato.Crypto.MorseL
{
    public class EncryptionMiddleware : IMiddleware, IDisposable
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Both directions take Key and IV from this one instance, and sends with rotation change
        /// its IV, so it is shared mutable state.
        /// </summary>
        public Aes SharedKey { get; set; }
        public bool SupportsIvRotation { get; set; }

        public EncryptionMiddleware(ILogger logger = null)
        {
            _logger = logger ?? NullLogger.Instance;
        }

        public async Task SendAsync(Stream stream, TransmitDelegate next)
        {
            try
            {
                if (SharedKey is null)
                {
                    await next(stream);
                    return;
                }

                byte[] iv = SharedKey.IV;

                if (SupportsIvRotation)
                {
                    // Locking the Aes instance keeps concurrent sends from interleaving GenerateIV
                    // with the IV read, so each send keeps the IV it just made.
                    lock (SharedKey)
                    {
                        // Prepare next
                        
                        SharedKey.GenerateIV();
                        iv = SharedKey.IV;
                    }

                    var encryptionIv = Encoding.UTF8.GetBytes(Convert.ToBase64String(iv));

                    // The prefix is one length byte followed by the UTF-8 Base64 text; a 16-byte
                    // IV gives 24 characters, which fits in that byte.
                    await stream.WriteAsync(new byte[] { (byte)encryptionIv.Length }, 0, 1);
                    await stream.WriteAsync(encryptionIv, 0, encryptionIv.Length);
                    encryptionIv = null;
                }

                using var b64Transform = new ToBase64Transform();
                using var b64Stream = new CryptoStream(stream, b64Transform, CryptoStreamMode.Write);

                // Passing iv explicitly makes the encryptor use the value just put on the wire,
                // not whatever SharedKey.IV holds by now.
                using var cryptoTransform = SharedKey.CreateEncryptor(SharedKey.Key, iv);
                using var encryptStream = new CryptoStream(b64Stream, cryptoTransform, CryptoStreamMode.Write);

                // After this returns, the using variables are disposed in reverse order, which
                // writes the final padded AES block and the Base64 tail.
                await next(encryptStream);

                iv = null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                // A bare throw rethrows the original exception with its stack after logging.
                throw;
            }
        }

        public async Task RecieveAsync(ConnectionContext context, RecieveDelegate next)
        {
            try
            {
                if (SharedKey is null)
                {
                    await next(context);
                    return;
                }

                byte[] iv = SharedKey.IV;

                if (SupportsIvRotation)
                {
                    var encryptionIvLen = new byte[1];
                    // Mirrors the SendAsync layout: exactly one length byte, then exactly that
                    // many bytes of Base64 IV text.
                    await Core.ReadExactAsync(context.Stream, encryptionIvLen, 1);

                    byte len = encryptionIvLen[0];
                    var encryptionIv = new byte[len];

                    await Core.ReadExactAsync(context.Stream, encryptionIv, len);
                    iv = Convert.FromBase64String(Encoding.UTF8.GetString(encryptionIv));
                    encryptionIv = null;
                    encryptionIvLen = null;
                }

                using var b64Transform = new FromBase64Transform();
                using var b64Stream = new CryptoStream(context.Stream, b64Transform, CryptoStreamMode.Read);

                using var cryptoTransform = SharedKey.CreateDecryptor(SharedKey.Key, iv);
                using var decryptStream = new CryptoStream(b64Stream, cryptoTransform, CryptoStreamMode.Read);

                // The handler gets a new context over the same socket whose stream yields
                // decrypted plaintext.
                await next(new ConnectionContext(context.ClientWebSocket, decryptStream));

                iv = null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                throw;
            }
        }

        public void Dispose()
        {
            SharedKey?.Dispose();
        }
    }
}
