/*
 * Lists the ways a DOItems search can match, by key, by tag or by column data, numbered 0, 1 and
 * 2.
 */
namespace JalvoLix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("90FC33CE-272F-4A73-9B94-F163553D5F63"), TypeIdentifier("fcffa7d2-ea67-46c9-bfc6-7aedf93c8a09", "JalvoLix.ENUM_DOITEMS_SEARCH_METHOD")]
    public enum ENUM_DOITEMS_SEARCH_METHOD
    {
        ensmKey,
        ensmTag,
        ensmColumnData
    }
}
