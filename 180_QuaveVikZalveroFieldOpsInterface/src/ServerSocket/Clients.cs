/*
 * Holds the local and remote endpoint text of each accepted connection.
 */
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        /// <summary>
        /// Clients are found by this text when they are removed.
        /// </summary>
        public string RemoteEndPoint { get; set; }
    }
}
