/*
 * Encrypts with AES-256 under a random per-instance IV and emits that IV as a plain 16-byte header
 * ahead of the ciphertext. Whichever of Read or Write runs first fixes the direction. Writing
 * pushes plaintext through the encryptor into the underlying stream. Reading pulls plaintext from
 * the underlying stream and returns the header followed by ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Melvato.Crypto.Streams
{
	public class Aes256EncryptStream : Stream
	{
		private readonly Stream _underlyingStream;
		private readonly Aes _encryptionAlgorithm;
		private readonly MemoryStream _header;

		private CryptoStream _wrappedStream;
		private CryptoStreamMode? _streamMode;
		private bool _writtenHeader;
		private ICryptoTransform _encryptor;

		public Aes256EncryptStream(Stream stream, byte[] key)
		{
			_underlyingStream = stream;

			_encryptionAlgorithm = Aes.Create();
			_encryptionAlgorithm.Padding = PaddingMode.PKCS7;
			_encryptionAlgorithm.KeySize = 256;
			_encryptionAlgorithm.BlockSize = 128;
			_encryptionAlgorithm.Key = key;

			using (var rng = RandomNumberGenerator.Create())
			{
				// A 128-bit block size gives a 16-byte IV, filled from the cryptographic RNG.
				var bytes = new byte[_encryptionAlgorithm.BlockSize / 8];
				rng.GetBytes(bytes);
				_encryptionAlgorithm.IV = bytes;
			}

			// Wrapping the IV array lets the header be copied or read out once, before any
			// ciphertext.
			_header = new MemoryStream(_encryptionAlgorithm.IV);
		}

		public override void Flush()
		{
			_wrappedStream?.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			InitializeWrappedStream(CryptoStreamMode.Read);

			int read = 0;

			if (!_writtenHeader)
			{
				read = _header.Read(buffer, offset, count);
				// The header counts as done only when a read of it returns zero: with count 4096,
				// this call takes all 16 header bytes plus ciphertext, and the next call sets the
				// flag.
				_writtenHeader = read == 0;
			}

			if (read < count)
			{
				// Fills the rest of the caller's buffer right after any header bytes.
				read += _wrappedStream.Read(buffer, offset + read, count - read);
			}

			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			InitializeWrappedStream(CryptoStreamMode.Write);

			if (!_writtenHeader)
			{
				// The header goes straight to the underlying stream, ahead of the first encrypted
				// bytes.
				_header.CopyTo(_underlyingStream);
				_writtenHeader = true;
			}

			_wrappedStream.Write(buffer, offset, count);
		}

		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		public override void SetLength(long value) => throw new NotSupportedException();

		#region Dispose

		/// <summary>
		/// The wrapped stream is disposed before the underlying one, which in write mode emits the
		/// final padded block; the underlying stream is closed here as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			_wrappedStream?.Dispose();
			_encryptor?.Dispose();
			_encryptionAlgorithm?.Dispose();
			_header?.Dispose();
			_underlyingStream?.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region initialize wrapped stream

		private void InitializeWrappedStream(CryptoStreamMode mode)
		{
			// The first call fixes the mode, and later calls in either mode reuse that stream.
			if (_wrappedStream != null)
				return;

			_streamMode = mode;
			_encryptor = _encryptionAlgorithm.CreateEncryptor();

			_wrappedStream = new CryptoStream(_underlyingStream, _encryptor, mode);
		}

		#endregion

		#region properties

		/// <summary>
		/// Before first use, both CanRead and CanWrite report true; afterwards, only the chosen
		/// direction does.
		/// </summary>
		public override bool CanRead => _streamMode == null ||
			(_streamMode.Value == CryptoStreamMode.Read && _wrappedStream.CanRead);

		public override bool CanSeek => false;

		public override bool CanWrite => _streamMode == null ||
			(_streamMode.Value == CryptoStreamMode.Write && _wrappedStream.CanWrite);

		public override long Length => throw new NotSupportedException();

		public override long Position
		{
			get => throw new NotSupportedException();

			set => throw new NotSupportedException();
		}

		#endregion
	}
}
