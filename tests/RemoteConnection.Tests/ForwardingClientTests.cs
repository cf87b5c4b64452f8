using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RemoteConnectionManager.Connections.ExtClientSocket;
using Xunit;

namespace RemoteConnection.Tests
{
    /// <summary>
    /// The TCP client that the connections forward calls with (ExtAsyncClient), against a station
    /// that answers and closes its end.
    /// </summary>
    public class ForwardingClientTests
    {
        [Fact]
        public void StationsReplyArrivesAsSentAndItsCloseDisconnects()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new ExtAsyncClient();
            try
            {
                var received = new List<string>();
                var disconnected = new ManualResetEventSlim();
                client.RemoteIPAddress = "127.0.0.1";
                client.RemotePort = ((IPEndPoint)listener.LocalEndpoint).Port;
                client.DataReceived += (s, e) => { lock (received) received.Add(e.ReceivedMsg); };
                client.Connected += (s, e) => { if (!e.IsConnected) disconnected.Set(); };
                client.SocketConnect(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                using (var station = listener.AcceptTcpClient())
                    station.GetStream().Write(Encoding.ASCII.GetBytes("SHUTDOWN"), 0, 8);

                Assert.True(disconnected.Wait(15000));
                lock (received)
                    Assert.Equal(new[] { "SHUTDOWN" }, received);
            }
            finally
            {
                client.SocketClose();
                listener.Stop();
            }
        }
    }
}
