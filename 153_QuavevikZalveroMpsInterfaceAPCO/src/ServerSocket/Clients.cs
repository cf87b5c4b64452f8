/*
 * Holds one connection's local and remote endpoint as text.
 */
namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
