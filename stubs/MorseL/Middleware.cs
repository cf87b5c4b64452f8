// Stand-in for MorseL.Client.Middleware (MorseL websocket RPC library): the middleware contract that
// Melvato.Crypto's EncryptionMiddleware and GzipMiddleware implement.
using System.IO;
using System.Net.WebSockets;
using System.Threading.Tasks;

namespace MorseL.Client.Middleware
{
    public delegate Task TransmitDelegate(Stream stream);
    public delegate Task RecieveDelegate(ConnectionContext context);

    public interface IMiddleware
    {
        Task SendAsync(Stream stream, TransmitDelegate next);
        Task RecieveAsync(ConnectionContext context, RecieveDelegate next);
    }

    public class ConnectionContext
    {
        public ConnectionContext(WebSocket clientWebSocket, Stream stream)
        {
            ClientWebSocket = clientWebSocket;
            Stream = stream;
        }

        public WebSocket ClientWebSocket { get; }
        public Stream Stream { get; }
    }
}
