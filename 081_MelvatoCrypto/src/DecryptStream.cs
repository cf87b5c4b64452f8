/*
 * Decrypts an AES-CBC stream whose key and IV arrive RSA-encrypted, unwrapping them with a
 * certificate's private key as soon as the stream is built. Every Stream member then forwards to
 * an inner read-mode CryptoStream over the given stream, so plaintext comes out only through Read.
 * Disposal releases the source stream, the CryptoStream and the AES instance, and releases the RSA
 * key depending on a static switch.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Melvato.Crypto
{
    public class DecryptStream : Stream, IDisposable
    {
        private readonly Stream _underlyingStream;

        private readonly Stream _wrappedStream;

        private readonly Aes _decryptionAlgorithm;

        private RSA _rsa;

        public byte[] EncryptedSharedKey { get; }

        /// <summary>
        /// Static, so one setting governs every DecryptStream. When false, Dispose drops its
        /// reference to the RSA key without disposing it.
        /// </summary>
        public static bool DisposeRSAMember { get; set; } = true;

        public DecryptStream(Stream stream, X509Certificate2 certificate, byte[] encryptedSharedKey)
        {
            _underlyingStream = stream;
            EncryptedSharedKey = encryptedSharedKey;

            _rsa = certificate.GetRSAPrivateKey();
            // The OAEP SHA-1 padding and the key-then-16-byte-IV layout must match what
            // EncryptStream.GetEncryptedSharedKey produced for the right key and IV to come back.
            CryptoParameters sharedKey = CryptoParameters.FromBytes(_rsa.Decrypt(encryptedSharedKey, RSAEncryptionPadding.OaepSHA1));

            _decryptionAlgorithm = Aes.Create();
            // PKCS7 and CBC mirror EncryptStream's settings. A mismatch shows up as a padding
            // error or wrong output while reading.
            _decryptionAlgorithm.Padding = PaddingMode.PKCS7;
            _decryptionAlgorithm.Mode = CipherMode.CBC;
            _decryptionAlgorithm.Key = sharedKey.Key;
            _decryptionAlgorithm.IV = sharedKey.IV;

            // In read mode each Read pulls ciphertext from the source and returns plaintext. The
            // CryptoStream refuses Write, Seek and SetLength.
            _wrappedStream = new CryptoStream(stream, _decryptionAlgorithm.CreateDecryptor(), CryptoStreamMode.Read);
        }

        public DecryptStream(Stream stream, string certificate, string password, byte[] encryptedSharedKey)
            : this(stream, new X509Certificate2(certificate, password), encryptedSharedKey)
        {
        }

        /// <summary>
        /// Passes a null password, for certificate files that have none.
        /// </summary>
        public DecryptStream(Stream stream, string certificate, byte[] encryptedSharedKey)
            : this(stream, certificate, null, encryptedSharedKey)
        {
        }

        /// <summary>
        /// The FileStream opened here becomes the source stream and is disposed along with this
        /// object.
        /// </summary>
        public DecryptStream(string file, X509Certificate2 certificate, byte[] encryptedSharedKey)
            : this(new FileStream(file, FileMode.Open, FileAccess.Read), certificate, encryptedSharedKey)
        {
        }

        /// <summary>
        /// Because the class lists IDisposable again, a using block calls this method directly
        /// rather than Stream.Dispose.
        /// </summary>
        public new void Dispose()
        {
            _underlyingStream.Dispose();
            _wrappedStream.Dispose();
            _decryptionAlgorithm.Dispose();

            if (DisposeRSAMember)
            {
                _rsa?.Dispose();
            }

            _rsa = null;
        }

        /// <summary>
        /// Reached through Stream.Close or the base Dispose, and forwards to the method above when
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Flush()
        {
            _wrappedStream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _wrappedStream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _wrappedStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _wrappedStream.SetLength(value);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _wrappedStream.Write(buffer, offset, count);
        }

        #region properties

        public override bool CanRead => _wrappedStream.CanRead;

        public override bool CanSeek => _wrappedStream.CanSeek;

        public override bool CanWrite => _wrappedStream.CanWrite;

        public override long Length => _wrappedStream.Length;


        public override long Position
        {
            get
            {
                return _wrappedStream.Position;
            }
            set
            {
                _wrappedStream.Position = value;
            }
        }

        #endregion
    }
}
