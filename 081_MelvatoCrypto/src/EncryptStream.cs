/*
 * Encrypts a source stream with AES-CBC as it is read, using either a supplied key and IV or a
 * freshly generated pair that SharedKey exposes. The key and IV can be passed to a recipient by
 * encrypting them with a certificate's RSA public key. Stream members forward to a read-mode
 * CryptoStream over the source, so ciphertext is produced only by reading. Disposal releases the
 * source, the CryptoStream and the AES instance.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Melvato.Crypto
{
    public class EncryptStream : Stream, IDisposable
    {
        private readonly Stream _underlyingStream;

        private readonly Stream _wrappedStream;

        private readonly Aes _encryptionAlgorithm;

        public CryptoParameters SharedKey { get; }

        /// <summary>
        /// Static and separate from DecryptStream's switch. It only controls whether the public-key
        /// object created in GetEncryptedSharedKey is disposed.
        /// </summary>
        public static bool DisposeRSAMember { get; set; } = true;

        public EncryptStream(Stream stream, CryptoParameters sharedKey = null)
        {
            _underlyingStream = stream;
            _encryptionAlgorithm = Aes.Create();
            _encryptionAlgorithm.Padding = PaddingMode.PKCS7;
            _encryptionAlgorithm.Mode = CipherMode.CBC;

            // With no key given, a random key and IV are generated and kept in SharedKey so the
            // ciphertext can be decrypted later. With a key given, the caller's object is stored
            // as it is.
            if(sharedKey == null)
            {
                _encryptionAlgorithm.GenerateKey();
                _encryptionAlgorithm.GenerateIV();
                SharedKey = new CryptoParameters(_encryptionAlgorithm);
            }
            else
            {
                SharedKey = sharedKey;
                _encryptionAlgorithm.Key = sharedKey.Key;
                _encryptionAlgorithm.IV = sharedKey.IV;
            }

            // Read mode pulls plaintext from the source and returns ciphertext. PKCS7 always adds
            // 1 to 16 bytes, so 20 plaintext bytes come out as 32 and 16 come out as 32.
            _wrappedStream = new CryptoStream(stream, _encryptionAlgorithm.CreateEncryptor(), CryptoStreamMode.Read);
        }

        /// <summary>
        /// The FileStream opened here is the source stream and is disposed with this object.
        /// </summary>
        public EncryptStream(string file, CryptoParameters sharedKey = null)
            : this(new FileStream(file, FileMode.Open, FileAccess.Read), sharedKey)
        {
        }

        /// <summary>
        /// Encrypts the key followed by the IV with the RSA public key, in the layout
        /// CryptoParameters.FromBytes splits. OAEP output is randomized, so repeated calls give
        /// different bytes that all decrypt to the same pair.
        /// </summary>
        public byte[] GetEncryptedSharedKey(X509Certificate2 certificate)
        {
            byte[] buffer = SharedKey.ToBytes();
            RSA key = certificate.GetRSAPublicKey();
            byte[] result = key.Encrypt(buffer, RSAEncryptionPadding.OaepSHA1);
            if (DisposeRSAMember)
            {
                key.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Because IDisposable is listed again, a using block calls this method rather than
        /// Stream.Dispose.
        /// </summary>
        public new void Dispose()
        {
            _underlyingStream.Dispose();
            _wrappedStream.Dispose();
            _encryptionAlgorithm.Dispose();
        }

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
