using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.PelvirelServer.Data;
using QuaveVik.Zalvero.PelvirelServer.Helpers;
using QuaveVik.Zalvero.PelvirelServer.Managers;
using Xunit;

namespace RemoteConnection.Tests
{
    public class PelvirelServerTests
    {
        private const int Port = 18470;

        /// <summary>
        /// As PelvirelConsole joins the managers and starts the server and the serial link: a CAD
        /// client's station status request reaches the controller (the test) with the link's
        /// sequences and checksum, and the controller's high-level ACK comes back to the client.
        /// </summary>
        private static void WithRunningServer(Action<Socat, CommunicationManager> test)
        {
            using (var line = new Socat("/tmp/ttyPELVtest0"))
            {
                var configuration = new ConfigurationManager();
                var queues = new QueueManager(new CommandQueue(), new ResponseQueue());
                var communication = new CommunicationManager(new DisplayManager(), queues, configuration);
                configuration.ListenIP = "127.0.0.1";
                configuration.ListenPort = Port.ToString();
                configuration.PortName = "/tmp/ttyPELVtest0";
                configuration.LLRetryInterval = "5";
                configuration.HLRetryInterval = "10";
                communication.OpenServer();
                communication.OpenCommPort();
                try
                {
                    // The link opens with a null packet (STX, LL sequence 0, ETX, checksum); the
                    // controller acknowledges it at the low level.
                    Assert.Equal(new byte[] { 0x02, 0x00, 0x03, 0x00 }, line.Read(4));
                    line.Write(new byte[] { 0x06, 0x00 });
                    // A client's command that comes while the server takes the ACK can find the null
                    // packet still queued with the LL timer stopped and send the null again (the
                    // server's threads share the queue unlocked); the test starts once it is empty.
                    for (int i = 0; i < 100 && queues.CommandQueueCount > 0; i++)
                        Thread.Sleep(50);
                    test(line, communication);
                }
                finally
                {
                    communication.CloseCommPort();
                    communication.CloseServer();
                }
            }
        }

        [Fact]
        public void CadCommandIsRelayedToTheControllerAndItsAckRoutedBack()
        {
            WithRunningServer((line, communication) =>
            {

                    using (var cad = new TcpClient("127.0.0.1", Port))
                        CommandIsRelayedAndAcked(line, cad);
            });
        }

        private static void CommandIsRelayedAndAcked(Socat line, TcpClient cad)
        {
            // Station full status request (command 2) for station 00 01, checksum over
            // the bytes between STX and ETX.
            cad.GetStream().Write(new byte[] { 0x02, 0x00, 0x00, 0x02, 0x00, 0x01, 0x03, 0xFD }, 0, 8);

            // Relayed with LL sequence 0, HL sequence 1 and the checksum recomputed.
            Assert.Equal(new byte[] { 0x02, 0x00, 0x01, 0x02, 0x00, 0x01, 0x03, 0xFC }, line.Read(8));
            line.Write(new byte[] { 0x06, 0x00 });
            // The controller answers once it has acted on the command (the link takes
            // each read of the port as one frame and what follows it as the next).
            Thread.Sleep(500);
            // Response 9, high-level ACK for HL sequence 1.
            line.Write(new byte[] { 0x02, 0x00, 0x01, 0x09, 0x06, 0x03, 0xF0 });

            // The server acknowledges the response at the low level and tells the client.
            Assert.Equal(new byte[] { 0x06, 0x00 }, line.Read(2));
            cad.ReceiveTimeout = 15000;
            byte[] reply = new byte[64];
            int length = cad.GetStream().Read(reply, 0, reply.Length);
            Assert.Equal("PelvirelACK", Encoding.Default.GetString(reply, 0, length));
        }

        /// <summary>
        /// A packet whose checksum does not add up is dropped: the next client's command is the
        /// first thing the controller sees.
        /// </summary>
        [Fact]
        public void PacketWithABadChecksumIsNotRelayed()
        {
            WithRunningServer((line, communication) =>
            {
                using (var cad = new TcpClient("127.0.0.1", Port))
                    cad.GetStream().Write(new byte[] { 0x02, 0x00, 0x00, 0x02, 0x00, 0x01, 0x03, 0xFE }, 0, 8);
                Thread.Sleep(500);
                using (var cad = new TcpClient("127.0.0.1", Port))
                {
                    cad.GetStream().Write(new byte[] { 0x02, 0x00, 0x00, 0x02, 0x00, 0x07, 0x03, 0xF7 }, 0, 8);
                    Assert.Equal(new byte[] { 0x02, 0x00, 0x01, 0x02, 0x00, 0x07, 0x03, 0xF6 }, line.Read(8));
                }
            });
        }

        /// <summary>
        /// A command that the controller never acknowledges is given up after its last low-level
        /// retry, so the next client's command is the one sent, not the old one again.
        /// </summary>
        [Fact]
        public void CommandGivenUpAfterItsRetriesDoesNotBlockTheNext()
        {
            WithRunningServer((line, communication) =>
            {
                using (var cad = new TcpClient("127.0.0.1", Port))
                {
                    cad.GetStream().Write(new byte[] { 0x02, 0x00, 0x00, 0x02, 0x00, 0x01, 0x03, 0xFD }, 0, 8);
                    // The first send and its four retries, five seconds apart, go unanswered.
                    for (int i = 0; i < 5; i++)
                        Assert.Equal(new byte[] { 0x02, 0x00, 0x01, 0x02, 0x00, 0x01, 0x03, 0xFC }, line.Read(8));
                    Thread.Sleep(6000);
                    cad.GetStream().Write(new byte[] { 0x02, 0x00, 0x00, 0x02, 0x00, 0x07, 0x03, 0xF7 }, 0, 8);
                    // HL sequence 2 goes out escaped by a DLE.
                    Assert.Equal(new byte[] { 0x02, 0x00, 0x10, 0x02, 0x02, 0x00, 0x07, 0x03, 0xE5 }, line.Read(9));
                }
            });
        }

        /// <summary>
        /// A second CAD client whose host goes away (reset: linger 0) leaves the connected clients
        /// without an exception (one that ended the program before the client left the list; the
        /// test host's policy swallows it), and the client still connected gets the ACK for its
        /// next command.
        /// </summary>
        [Fact]
        public void ClientStillServedAfterAnotherClientResets()
        {
            WithRunningServer((line, communication) =>
            {
                List<Clients> listed = null;
                communication.ConnectedClients += (s, e) => listed = e.ConnectedClientsList;
                using (var cad = new TcpClient("127.0.0.1", Port))
                {
                    // A bare socket: TcpClient shuts its socket down (FIN) before it closes.
                    using (var gone = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        gone.Connect("127.0.0.1", Port);
                        Thread.Sleep(500);
                        gone.LingerState = new LingerOption(true, 0);
                    }
                    Thread.Sleep(500);
                    CommandIsRelayedAndAcked(line, cad);
                    Assert.Equal(cad.Client.LocalEndPoint.ToString(), Assert.Single(listed).RemoteEndPoint);
                }
            });
        }
    }
}
