/*
 * Describes a logging context as a sqlite-net row with an auto-increment Id, and indexes
 * ContextKey and TimeStart for lookups.
 */
using SQLite;
using System;

namespace BELVANIX.Logging.Data
{
	public class LogContext
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		[Indexed]
		public string ContextKey { get; set; }

		[Indexed]
		public DateTime TimeStart { get; set; }

		public LogContextType ContextType { get; set; }

		public string Description { get; set; }

		public long TimeMs { get; set; }

		public long TimeEndMs { get; set; }
	}
}
