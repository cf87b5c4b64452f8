/*
 * Wraps a stream and forwards every operation to it, keeping one running total of bytes read and
 * written. After each Read or Write, it passes the identifier, the total and a length to both the
 * constructor callback and the OnConsumed event. The non-generic subclass fixes the identifier
 * type to object.
 */
using System.IO;

namespace Melvato.Lib.Helpers
{
    /// <summary>
    /// bytesconsumed is the running total. length is null when it is unknown, and it is always null
    /// for writes.
    /// </summary>
    public delegate void OnConsumed<in TIdentifier>(TIdentifier identifier, long bytesconsumed, long? length);

    public class ReportingStream : ReportingStream<object>
    {
        public ReportingStream(Stream underlyingStream, object identifier, OnConsumed<object> onConsumed = null, long? length = null)
        : base(underlyingStream, identifier, onConsumed, length)
        { }

        public ReportingStream(Stream underlyingStream, OnConsumed<object> onConsumed = null, long? length = null)
        : base(underlyingStream, null, onConsumed, length) { }
    }

    public class ReportingStream<TIdentifier> : Stream
    {
        public event OnConsumed<TIdentifier> OnConsumed;

        private readonly Stream _underlyingStream;
        private readonly TIdentifier _identifier;
        private readonly OnConsumed<TIdentifier> _onConsumed;
        private readonly long? _length;

        /// <summary>
        /// Reads and writes add to the same total, and seeking or setting Position never changes
        /// it.
        /// </summary>
        private long _totalConsumed;

        public ReportingStream(Stream underlyingStream, TIdentifier identifier, OnConsumed<TIdentifier> onConsumed = null, long? length = null)
        {
            _underlyingStream = underlyingStream;
            _identifier = identifier;
            _onConsumed = onConsumed;
            try
            {
                // Uses the given length, otherwise the underlying Length. If that throws, for
                // example on a non-seekable stream, _length stays null.
                _length = length ?? underlyingStream.Length;
            }
            catch { }
        }

        public override void Flush()
        {
            _underlyingStream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = _underlyingStream.Read(buffer, offset, count);
            // A Read that returns 0 still notifies, with the total unchanged. Reading a 100-byte
            // stream as 64, then 36, then 0 reports 64, 100 and 100.
            _totalConsumed += read;
            InvokeOnConsumed(_identifier, _totalConsumed, _length);
            return read;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _underlyingStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _underlyingStream.SetLength(value);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _underlyingStream.Write(buffer, offset, count);
            _totalConsumed += count;
            InvokeOnConsumed(_identifier, _totalConsumed, null);
        }

        public override bool CanRead => _underlyingStream.CanRead;

        public override bool CanSeek => _underlyingStream.CanSeek;

        public override bool CanWrite => _underlyingStream.CanWrite;

        /// <summary>
        /// Comes from the underlying stream and ignores any length passed to the constructor.
        /// </summary>
        public override long Length => _underlyingStream.Length;

        public override long Position
        {
            get { return _underlyingStream.Position; }
            set { _underlyingStream.Position = value; }
        }

        /// <summary>
        /// The constructor callback runs before the event subscribers. Subclasses can override this
        /// to change how notifications are sent.
        /// </summary>
        protected virtual void InvokeOnConsumed(TIdentifier identifier, long bytesconsumed, long? length)
        { 
            _onConsumed?.Invoke(identifier, bytesconsumed, length);
            OnConsumed?.Invoke(identifier, bytesconsumed, length);
        }
    }
}
