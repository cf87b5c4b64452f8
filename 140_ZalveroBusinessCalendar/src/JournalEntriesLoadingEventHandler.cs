/*
 * Signature for handlers that take the sender and a JournalEntriesLoadingEventArgs.
 */
namespace Zalvero.Business.Calendar
{
    public delegate void
        JournalEntriesLoadingEventHandler(object sender, JournalEntriesLoadingEventArgs e);
}
