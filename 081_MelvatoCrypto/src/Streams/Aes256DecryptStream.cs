/*
 * Decrypts AES data whose first 16 bytes are the IV, given only the key. The inner CryptoStream is
 * created lazily on the first Read or Write. That call consumes the IV from the underlying stream
 * and fixes the stream's mode for good. Seeking, length and position are unsupported, and disposal
 * tolerates a decryption error left by a read that stopped early.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Melvato.Crypto.Streams
{
    public class Aes256DecryptStream : Stream
    {
        private readonly Stream _underlyingStream;

        private readonly Aes _encryptionAlgorithm;

        private CryptoStream _wrappedStream;

        private ICryptoTransform _decryptor;

        /// <summary>
        /// Null until first use, then records which CryptoStreamMode the stream was fixed to.
        /// </summary>
        private CryptoStreamMode? _streamMode;

        public Aes256DecryptStream(Stream stream, byte[] key)
        {
            _underlyingStream = stream;
            _encryptionAlgorithm = Aes.Create();
            _encryptionAlgorithm.Padding = PaddingMode.PKCS7;
            // Sizes are set before the key. Mode keeps the Aes default, CBC.
            _encryptionAlgorithm.KeySize = 256;
            _encryptionAlgorithm.BlockSize = 128;
            _encryptionAlgorithm.Key = key;
        }

        public override void Flush()
        {
            // There is nothing to flush before the first Read or Write creates the inner stream.
            _wrappedStream?.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // The first call decides the mode. A later Write reaches a read-mode CryptoStream,
            // which rejects it.
            InitializeWrappedStream(CryptoStreamMode.Read);
            return _wrappedStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // In write mode too, the IV is first read from the underlying stream. A later Read is
            // then rejected by the write-mode CryptoStream.
            InitializeWrappedStream(CryptoStreamMode.Write);
            _wrappedStream.Write(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            bool isFlushed = false;
            try
            {
                if (_wrappedStream != null)
                {
                    // True only for a read-mode stream whose final block was never processed, such
                    // as one disposed before reaching the end. A CryptographicException in that
                    // case is swallowed, and any other is rethrown.
                    isFlushed = _wrappedStream.CanRead && !_wrappedStream.HasFlushedFinalBlock;
                    _wrappedStream.Dispose();
                }
            }
            catch (CryptographicException)
            {
                if (!isFlushed)
                {
                    throw;
                }
            }
            _underlyingStream?.Dispose();
            _decryptor?.Dispose();
            _encryptionAlgorithm?.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeWrappedStream(CryptoStreamMode mode)
        {
            // Later calls reuse the stream created by the first call.
            if (_wrappedStream != null)
            {
                return;
            }

            // BlockSize 128 gives a 16-byte IV. Read may return fewer bytes than asked, so the
            // loop keeps reading. If the source ends early, for example after 10 bytes, bytes 10
            // to 15 stay zero.
            byte[] ivPrefix = new byte[_encryptionAlgorithm.BlockSize / 8];
            int ivRead = 0;
            while (ivRead < ivPrefix.Length)
            {
                int n = _underlyingStream.Read(ivPrefix, ivRead, ivPrefix.Length - ivRead);
                if (n <= 0)
                {
                    break;
                }

                ivRead += n;
            }

            _encryptionAlgorithm.IV = ivPrefix;
            _streamMode = mode;

            _decryptor = _encryptionAlgorithm.CreateDecryptor();
            // The CryptoStream starts right after the IV, since the prefix has already been
            // consumed.
            _wrappedStream = new CryptoStream(_underlyingStream, _decryptor, mode);
        }

        #region properties
        /// <summary>
        /// &amp;&amp; binds before ||, so this is true before first use and afterwards only in read
        /// mode while the inner stream can read.
        /// </summary>
        public override bool CanRead => _streamMode == null || _streamMode == CryptoStreamMode.Read && _wrappedStream.CanRead;

        public override bool CanSeek => false;

        /// <summary>
        /// It is true before first use and afterwards only in write mode while the inner stream can
        /// write.
        /// </summary>
        public override bool CanWrite => _streamMode == null || _streamMode == CryptoStreamMode.Write && _wrappedStream.CanWrite;

        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }

            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
