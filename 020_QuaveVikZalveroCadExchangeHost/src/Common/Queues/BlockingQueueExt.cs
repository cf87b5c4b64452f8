namespace QuaveVik.Zalvero.CadExchange.Host.Common.Queues
{
    /// <summary>
    /// The call queue of the triggers manager: the poller's blocking queue (023), whose Dequeue
    /// waits for an item.
    /// </summary>
    public class BlockingQueueExt : QuaveVik.Zalvero.Mps.MDBPoller.Queues.BlockingQueue
    {
    }
}
