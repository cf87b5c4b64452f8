/*
 * SQLite row that links a unit id to a context key, with both columns indexed.
 */
using SQLite;

namespace BELVANIX.Logging.Types
{
    class UnitAssociation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [Indexed]
        public string ContextKey { get; set; }
        [Indexed]
        public string UnitId { get; set; }
    }
}
