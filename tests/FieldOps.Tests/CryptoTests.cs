using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Melvato.Crypto;
using Melvato.Crypto.Aes256HmacSha2;
using Melvato.Crypto.Streams;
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

        /// <summary>A stream or websocket that hands out a few bytes per read still gives back the whole IV, tag and frame.</summary>
        [Fact]
        public async Task SealedStreamAndFrameReadAFewBytesAtATimeComeBackWhole()
        {
            var encryptKey = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            var hmacKey = Enumerable.Range(101, 32).Select(i => (byte)i).ToArray();
            var payload = Encoding.UTF8.GetBytes("unit 12 en route to 100 MAIN ST");
            var sealedStream = new MemoryStream();
            await Encrypt.StreamToStreamAsync((byte[])encryptKey.Clone(), (byte[])hmacKey.Clone(), new MemoryStream(payload), sealedStream);
            var plain = new MemoryStream();
            await Decrypt.StreamToStreamAsync(encryptKey, hmacKey, new Trickle(sealedStream.ToArray()), plain);
            Assert.Equal(payload, plain.ToArray());

            var aes = Aes.Create();
            var frame = await Pipeline.PackAsync(new IMiddleware[] { new EncryptionMiddleware { SharedKey = aes, SupportsIvRotation = true } }, Message.Invocation("1", "Ping", null));
            string json = null;
            await new EncryptionMiddleware { SharedKey = aes, SupportsIvRotation = true }.RecieveAsync(new ConnectionContext(null, new Trickle(frame)),
                async context => json = await new StreamReader(context.Stream).ReadToEndAsync());
            Assert.Contains("\"Ping\"", json);
        }

        /// <summary>A writer that flushes between two writes still seals one message.</summary>
        [Fact]
        public void StreamFlushedBetweenWritesDecryptsWhole()
        {
            var key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            var sealedStream = new MemoryStream();
            using (var writer = new StreamWriter(new Aes256EncryptStream(sealedStream, key)))
            {
                writer.Write("unit 12 en route, ");
                writer.Flush();
                writer.Write("arrived at 100 MAIN ST");
            }
            using (var reader = new StreamReader(new Aes256DecryptStream(new MemoryStream(sealedStream.ToArray()), key)))
                Assert.Equal("unit 12 en route, arrived at 100 MAIN ST", reader.ReadToEnd());
        }

        private class Trickle : MemoryStream
        {
            public Trickle(byte[] bytes) : base(bytes) { }
            public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 5));
        }
    }
}
