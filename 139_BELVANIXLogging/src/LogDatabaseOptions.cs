using System;

namespace BELVANIX.Logging
{
	/// <summary>
	/// Defines config for the app-level configurable mechanisms of the LogDatabase implementation.
	/// </summary>
	public class LogDatabaseOptions
	{
		public bool LogTransmissions { get; set; }

		public int RetryFailedTransactionDelayMs { get; set; }

		/// <summary>
		/// Instantiate a new Config instance
		/// </summary>
		public LogDatabaseOptions()
		{
			LogTransmissions = false;
			// By default, a failed transaction is retried after one second.
			RetryFailedTransactionDelayMs = 1000;
		}

		public virtual DateTime CurrentTimeUTC { get { return DateTime.UtcNow; } }

		public virtual long CurrentTimeMilliseconds
		{
			get
			{
				// Gives Unix epoch milliseconds, e.g. 1970-01-01 00:00:01 gives 1000. The
				// subtraction ignores DateTime.Kind, so an override of CurrentTimeUTC must return
				// UTC.
				return (long)(CurrentTimeUTC - new DateTime(1970, 1, 1)).TotalMilliseconds;
			}
		}
	}
}
