using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// The byte limits are 10 * 1024 * 1024 = 10_485_760 for the default and 20_971_520 for the
    /// maximum.
    /// </summary>
    public class MorseLSettings
    {
        /// <summary>
        /// The minimum timeout in milliseconds
        /// </summary>
        public const int MINIMUM_MORSEL_TIMEOUT_IN_MILLISECONDS = 60_000;

        /// <summary>
        /// The default maximum amount of records in the MorseLBatch
        /// </summary>
        public const int DEFAULT_MAX_BATCH_COUNT = 100;

        /// <summary>
        /// The default max amount of bytes in memory per batch (10 MB)
        /// </summary>
        public const int DEFAULT_MAX_BATCH_SIZE_IN_BYTES = 10 * 1024 * 1024;

        /// <summary>
        /// The maximum amount of records in the MorseLBatch
        /// </summary>
        public const int MAXIMUM_MAX_BATCH_COUNT = 500;

        /// <summary>
        /// The max amount of bytes in memory per batch (20 MB)
        /// </summary>
        public const int MAXIMUM_MAX_BATCH_SIZE_IN_BYTES = DEFAULT_MAX_BATCH_SIZE_IN_BYTES * 2;

        /// <summary>
        /// The backing fields start at 0. Each getter below replaces a zero or negative value with
        /// its default on read and stores that default.
        /// </summary>
        private int _timeoutInMilliSeconds;
        private int _maxRecordBatch;
        private int _maxRecordBatchByteSize;
        public string SslProtocolName { get; set; }

        /// <summary>
        /// Reads from a string's value, attempts to parse it
        /// to find the specified enumerated value.
        /// </summary>
        public SslProtocols SslProtocol
        {
            get
            {
                // Parsing ignores case, so "tls12" gives Tls12. Enum.TryParse also accepts numeric
                // and comma-separated flag text. A null, empty or unparsable name falls back to
                // Tls12.
                if (string.IsNullOrEmpty(SslProtocolName) || !Enum.TryParse(SslProtocolName, true, out SslProtocols newValue))
                    return SslProtocols.Tls12;

                return newValue;
            }
        }

        /// <summary>
        /// The range bounds equal DEFAULT_MAX_BATCH_COUNT and MAXIMUM_MAX_BATCH_COUNT. Validation
        /// reads the getter, so an unset 0 shows as 100 and passes, while 600 fails.
        /// </summary>
        [Required]
        [Range(100, 500)]
        public int MaxRecordBatch
        {
            get
            {
                if (_maxRecordBatch <= 0) _maxRecordBatch = DEFAULT_MAX_BATCH_COUNT;
                return _maxRecordBatch;
            }
            set { _maxRecordBatch = value; }
        }

        /// <summary>
        /// The range runs from 10_485_760 to 20_971_520, matching the default and maximum
        /// constants. A stored 5 MB fails, and 0 reads as 10 MB.
        /// </summary>
        [Required]
        [Range(10 * 1024 * 1024, 2 * 10 * 1024 * 1024)]
        public int MaxRecordBatchByteSize
        {
            get
            {
                if (_maxRecordBatchByteSize <= 0) _maxRecordBatchByteSize = DEFAULT_MAX_BATCH_SIZE_IN_BYTES;
                return _maxRecordBatchByteSize;
            }
            set { _maxRecordBatchByteSize = value; }
        }

        /// <summary>
        /// The lower bound equals MINIMUM_MORSEL_TIMEOUT_IN_MILLISECONDS, so an unset timeout reads
        /// as 60_000 and passes.
        /// </summary>
        [Range(60_000, int.MaxValue)]
        public int TimeoutInMilliSeconds
        {
            get
            {
                if (_timeoutInMilliSeconds <= 0) _timeoutInMilliSeconds = MINIMUM_MORSEL_TIMEOUT_IN_MILLISECONDS;
                return _timeoutInMilliSeconds;
            }
            set { _timeoutInMilliSeconds = value; }
        }

        /// <summary>
        /// Defaults to true when omitted.
        /// </summary>
        public bool SupportMaxBatchByteSize { get; set; } = true;
    }
}
