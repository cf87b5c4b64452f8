namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.EventArgs
{
    /// <summary>
    /// Posted on the event board by ServerSocketManager. ServerID is the name given to StartServer, RemoteAddress the client end point.
    /// </summary>
    public class TcpServerConnectedEventArgs : System.EventArgs
    {
        public string ServerID { get; set; }
        public string RemoteAddress { get; set; }
        public bool IsConnected { get; set; }

        public TcpServerConnectedEventArgs(string serverID, string remoteAddress, bool isConnected)
        {
            ServerID = serverID;
            RemoteAddress = remoteAddress;
            IsConnected = isConnected;
        }
    }

    public class TcpServerErrorEventArgs : System.EventArgs
    {
        public string ServerID { get; set; }
        public string ErrorMessage { get; set; }

        public TcpServerErrorEventArgs(string serverID, string errorMessage)
        {
            ServerID = serverID;
            ErrorMessage = errorMessage;
        }
    }

    public class TcpServerDataReceivedEventArgs : System.EventArgs
    {
        public string ServerID { get; set; }
        public string RemoteAddress { get; set; }
        public string DataReceived { get; set; }

        public TcpServerDataReceivedEventArgs(string serverID, string remoteAddress, string dataReceived)
        {
            ServerID = serverID;
            RemoteAddress = remoteAddress;
            DataReceived = dataReceived;
        }
    }

    public class TcpServerDataSentEventArgs : System.EventArgs
    {
        public string ServerID { get; set; }
        public string RemoteAddress { get; set; }
        public string DataSent { get; set; }

        public TcpServerDataSentEventArgs(string serverID, string remoteAddress, string dataSent)
        {
            ServerID = serverID;
            RemoteAddress = remoteAddress;
            DataSent = dataSent;
        }
    }
}
