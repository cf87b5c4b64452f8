using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 108's data socket (the listener the message switch connects to, BYTE format as ZalveroSwitchManager sets it).
    public class SwitchDataSocketTests
    {
        [Fact]
        public void EachMessageOfOneReadIsHandedOnAndAClosedClientIsLetGo()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new AsyncServer(ServerDataFormatType.BYTE) { ListenIPAddress = "127.0.0.1", ListenPort = port, MsgStartDelim = "<", MsgEndDelim = ">" };
            var received = new List<string>();
            bool disconnected = false;
            server.ServerDataReceived += (s, e) => { lock (received) received.Add(e.ReceivedMsg); };
            server.ServerClientDisConnected += (s, e) => disconnected = true;
            server.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    byte[] bytes = Encoding.Unicode.GetBytes("<A><B>");
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    SpinWait.SpinUntil(() => { lock (received) return received.Count == 2; }, 5000);
                    lock (received) Assert.Equal(new[] { "A", "B" }, received);
                }
                Assert.True(SpinWait.SpinUntil(() => disconnected, 5000));
                Assert.Empty(server.WorkerSocketList);
            }
            finally
            {
                server.ServerClose();
            }
        }
    }
}
