/*
 * Holds a local and a remote endpoint as plain strings.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }

}
