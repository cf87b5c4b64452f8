namespace RemoteConnectionManager.Connections.RawMessages
{
    /// <summary>
    /// One message waiting on a serial port's or server socket's forwarding queue, with the guid
    /// that the APU send passes along with it and the APU and ESN that its save found.
    /// </summary>
    public class ForwardingMessage
    {
        public string Message { get; set; }

        public string Guid { get; set; }

        public string APU { get; set; }

        public string ESN { get; set; }
    }
}
