/*
 * Holds a connection's local and remote endpoints as plain strings.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
