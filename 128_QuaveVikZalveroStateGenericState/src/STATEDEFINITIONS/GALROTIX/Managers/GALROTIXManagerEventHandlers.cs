/*
 * Handlers for correlation-ID and transaction-detail changes, each taking only its event-args
 * object.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Managers
{
    public delegate void NextCorrelationIDChangedEventHandler(NextCorrelationIDChangedEventArgs e);

    public delegate void TransactionDetailChangedEventHandler(TransactionDetailChangedEventArgs e);
}
