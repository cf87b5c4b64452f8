/*
 * Signature for handlers that take the sender and a LoadingCalendarDefEventArgs.
 */
namespace Zalvero.Business.Calendar
{
    public delegate void
        LoadingCalendarDefEventHandler(object sender, LoadingCalendarDefEventArgs e);
}
