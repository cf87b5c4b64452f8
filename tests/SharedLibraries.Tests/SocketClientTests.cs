using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Communications;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Enums;
using Xunit;

namespace SharedLibraries.Tests
{
    public class SocketClientTests
    {
        // 065 SocketClient, as 048's FoxTalk queue uses it: a reconnect waits for its own attempt, and Close
        // releases a socket whose connect failed.
        [Fact]
        public void ReconnectWaitsForItsAttemptAndCloseReleasesAFailedSocket()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var client = new SocketClient(null, false, DataFormatType.ASCII) { StartOfText = "\u0002", EndOfText = "\u0003" };
            // The connected event ends the connect callback, as the FoxTalk queue waits for it before it talks.
            var connected = new AutoResetEvent(false);
            client.SocketConnected += (sender, e) => { if (e.IsConnected) connected.Set(); };
            client.Connect("127.0.0.1", port);
            Assert.True(client.IsConnected);
            Assert.True(connected.WaitOne(10000));
            client.Close();
            client.Connect("127.0.0.1", port);
            Assert.True(client.IsConnected);
            Assert.True(connected.WaitOne(10000));
            client.Close();

            listener.Stop();
            client.Connect("127.0.0.1", port);
            Assert.False(client.IsConnected);
            client.Close();
            Assert.Throws<ObjectDisposedException>(() => client._clientSocket.Available);
        }
    }
}
