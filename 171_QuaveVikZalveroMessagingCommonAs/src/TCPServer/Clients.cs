namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    /// <summary>
    /// Text forms of one connected client's local and remote endpoints, as the server lists them.
    /// </summary>
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
