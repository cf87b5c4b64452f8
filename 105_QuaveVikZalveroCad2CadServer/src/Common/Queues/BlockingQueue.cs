namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Queues
{
    /// <summary>
    /// The server's queues are the service library's blocking queue (Dequeue waits for an item).
    /// </summary>
    public class BlockingQueue : QuaveVik.Zalvero.Cad2Cad.ServiceLibrary.BlockingQueue
    {
    }
}
