using SQLite;

namespace BELVANIX.Logging.Types
{
    /// <summary>
    /// Links a call id to a context key. Both columns are indexed so lookups work from either side.
    /// </summary>
    class CallAssociation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [Indexed]
        public string ContextKey { get; set; }
        [Indexed]
        public string CallId { get; set; }
    }
}
