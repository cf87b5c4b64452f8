namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// One connected client of AsyncServer, by its local and remote end points.
    /// </summary>
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
