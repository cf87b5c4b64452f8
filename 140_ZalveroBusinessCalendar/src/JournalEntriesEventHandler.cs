/*
 * Signature for handlers that take the sender and a JournalEntriesEventArgs.
 */
namespace Zalvero.Business.Calendar
{
    public delegate void
        JournalEntriesEventHandler(object sender, JournalEntriesEventArgs e);
}
