using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Melvato.Crypto;
using Melvato.Crypto.MorseL;
using MorseL.Client;
using MorseL.Client.Middleware;
using Xunit;

namespace FieldOps.Tests
{
    public class CryptoTests
    {
        [Fact]
        public async Task PayloadEncryptedWithPassphraseDecryptsAndRejectsTampering()
        {
            var passphrase = Encoding.UTF8.GetBytes("field ops passphrase");
            var payload = Encoding.UTF8.GetBytes("unit 12 en route to 100 MAIN ST");

            var sealedPayload = await Core.EncryptPayloadWithPassphrase((byte[])passphrase.Clone(), payload);
            Assert.Equal(payload, await Core.DecryptPayloadWithPassphrase((byte[])passphrase.Clone(), sealedPayload));

            sealedPayload[sealedPayload.Length / 2] ^= 1;
            await Assert.ThrowsAnyAsync<CryptographicException>(() => Core.DecryptPayloadWithPassphrase((byte[])passphrase.Clone(), sealedPayload));
        }

        [Fact]
        public async Task FrameThroughEncryptionAndGzipMiddlewareComesBackWhole()
        {
            var aes = Aes.Create();
            var send = new IMiddleware[] { new EncryptionMiddleware { SharedKey = aes, SupportsIvRotation = true }, new GzipMiddleware { SupportsGzipCompression = true } };
            var receiver = Aes.Create();
            receiver.Key = aes.Key;
            var receive = new IMiddleware[] { new EncryptionMiddleware { SharedKey = receiver, SupportsIvRotation = true }, new GzipMiddleware { SupportsGzipCompression = true } };
            var text = Guid.NewGuid() + string.Concat(Enumerable.Range(0, 5000).Select(i => (char)(33 + (i * 7919) % 90)));
            var message = Message.Invocation("1", "Ping", new object[] { text });

            var frame = await Pipeline.PackAsync(send, message);
            Assert.DoesNotContain("Ping", Encoding.ASCII.GetString(frame));

            var back = await Pipeline.UnpackAsync(receive, null, frame);
            Assert.Equal("Ping", back.Method);
            Assert.Equal(text, (string)back.Arguments[0]);
        }
    }
}
