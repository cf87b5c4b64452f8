/*
 * Gives a read-only view of a window in another stream, where offset is the window start and
 * length acts as the absolute end position in the underlying stream. Reads are capped at that end,
 * seeks are range-checked against it, and Position maps straight onto the underlying stream.
 */
using System;
using System.IO;

namespace Melvato.Crypto.Streams
{
	/// <summary>
	/// This is a wrapper stream that wraps another stream and cannot read behind the given start
	/// or read past the end.
	/// </summary>
	public class SubStream : Stream
	{
		private readonly Stream _underlyingStream;
		private readonly long _offset;
		/// <summary>
		/// This is an absolute end position, since SubLength minus SubPosition reduces to _length
		/// minus Position.
		/// </summary>
		private long _length;

		protected long SubLength => _length - _offset;
		protected long SubPosition => Position - _offset;

		public SubStream(Stream underlyingStream, long offset, long length)
		{
			_underlyingStream = underlyingStream;
			_offset = offset;
			_length = length;
		}

		public override void Flush() => _underlyingStream.Flush();

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Example: with offset 100, length 300, Position 250 and count 100, at most 50 bytes
			// are read.
			count = (int)Math.Min(SubLength - SubPosition, count);

			return _underlyingStream.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					// Begin is relative to the window start, so _offset is added before the range
					// check.
					offset += _offset;
					if (offset > _length || offset < 0)
					{
						throw new IndexOutOfRangeException();
					}
					break;

				case SeekOrigin.Current:
					if (Position + offset > _length || Position + offset < 0)
					{
						throw new IndexOutOfRangeException();
					}
					break;

				// Only zero or negative offsets are allowed from End, and they become an absolute
				// Begin seek from _length.
				case SeekOrigin.End:
					if (offset > 0 || _length + offset < 0)
					{
						throw new IndexOutOfRangeException();
					}
					offset += _length;
					origin = SeekOrigin.Begin;
					break;
			}

			return _underlyingStream.Seek(offset, origin);
		}

		/// <summary>
		/// This only moves the window end; the underlying stream keeps its size.
		/// </summary>
		public override void SetLength(long value) => _length = value;

		/// <summary>
		/// Disposing the view also disposes the underlying stream.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			_underlyingStream?.Dispose();

			base.Dispose(disposing);
		}

		#region properties

		public override bool CanRead => _underlyingStream.CanRead || SubPosition < SubLength;

		public override bool CanSeek => _underlyingStream.CanSeek;

		public override bool CanWrite => false;

		public override long Length => _length;

		public override long Position
		{
			// Positions are absolute in the underlying stream, not relative to _offset.
			set => _underlyingStream.Position = value;

			get => _underlyingStream.Position;
		}

		#endregion
	}
}
