namespace RemoteConnectionManager.Connections.RawMessages
{
    /// <summary>
    /// One message waiting on a serial port's forwarding queue, with the guid that the APU send
    /// passes along with it.
    /// </summary>
    public class ForwardingMessage
    {
        public string Message { get; set; }

        public string Guid { get; set; }
    }
}
