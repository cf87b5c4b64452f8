using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Xunit;
using Async = QuaveVik.Zalvero.State.Generic.AsyncTcpClient;
using Host = QuaveVik.Zalvero.State.Generic.Host.TcpClient;

namespace StateHost.Tests
{
    /// <summary>The switch clients (080's own, 087's) hand on each framed message whole, however the reads join or split them.</summary>
    public class SwitchFramingTests : IEventBoardSubscriber
    {
        private readonly BlockingCollection<string> _received = new BlockingCollection<string>();

        [Fact]
        public void HostClientHandsOnEachMessageWhole()
        {
            // As ZalveroSwitchManager sets it up, with the settings' default delimiters.
            var client = new Host.TcpClient(Host.Enums.DataFormatType.ASCII, new EventBoard()) { StartOfText = "\u0002ZALVERO", EndOfText = "CMI\u0003" };
            client.TcpClientDataReceived += e => _received.Add(e.DataReceived);
            SendFrames(port => client.ConnectByIPAddress("127.0.0.1", port), client.Close);
        }

        [Fact]
        public void AsyncClientAnnouncesEachMessageWhole()
        {
            var eventBoard = new EventBoard();
            eventBoard.AddSubscriber(this);
            var client = new Async.TcpClient(Async.Enums.DataFormatType.ASCII, eventBoard) { StartOfText = "\u0002ZALVERO", EndOfText = "CMI\u0003" };
            SendFrames(port => client.ConnectByIPAddress("127.0.0.1", port), client.Close);
        }

        [Fact]
        public void HostClientReconnectsAndJoinsACharacterSplitBetweenReads()
        {
            var client = new Host.TcpClient(Host.Enums.DataFormatType.BYTE, new EventBoard()) { StartOfText = "\u0002", EndOfText = "\u0003" };
            client.TcpClientDataReceived += e => _received.Add(e.DataReceived);
            SendSplitCharacter(port => client.ConnectByIPAddress("127.0.0.1", port), () => client.IsConnected, client.Close);
        }

        [Fact]
        public void AsyncClientReconnectsAndJoinsACharacterSplitBetweenReads()
        {
            var eventBoard = new EventBoard();
            eventBoard.AddSubscriber(this);
            var client = new Async.TcpClient(Async.Enums.DataFormatType.BYTE, eventBoard) { StartOfText = "\u0002", EndOfText = "\u0003" };
            SendSplitCharacter(port => client.ConnectByIPAddress("127.0.0.1", port), () => client.IsConnected, client.Close);
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is Async.EventArgs.TcpClientDataReceivedEventArgs) _received.Add(((Async.EventArgs.TcpClientDataReceivedEventArgs)e).DataReceived);
        }

        /// <summary>Two messages and the start of a third in one write, the rest of the third in another.</summary>
        private void SendFrames(Action<int> connect, Action close)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                connect(((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket peer = listener.AcceptSocket())
                {
                    peer.Send(Encoding.ASCII.GetBytes("\u0002ZALVEROoneCMI\u0003\u0002ZALVEROtwoCMI\u0003\u0002ZALVEROth"));
                    Thread.Sleep(500);
                    peer.Send(Encoding.ASCII.GetBytes("reeCMI\u0003"));
                    foreach (string expected in new[] { "one", "two", "three" })
                    {
                        string message;
                        Assert.True(_received.TryTake(out message, 10000), "no message " + expected);
                        Assert.Equal("\u0002ZALVERO" + expected + "CMI\u0003", message);
                    }
                    close();
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>A refused connect, then one to a peer that sends a UTF-16 message split inside a character.</summary>
        private void SendSplitCharacter(Action<int> connect, Func<bool> isConnected, Action close)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            connect(port);
            Assert.False(isConnected());
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            try
            {
                connect(port);
                Assert.True(isConnected(), "connected when the second connect returns");
                using (Socket peer = listener.AcceptSocket())
                {
                    byte[] data = Encoding.Unicode.GetBytes("\u0002CAF\u00c9\u0003");
                    peer.Send(data, 7, SocketFlags.None);
                    Thread.Sleep(500);
                    peer.Send(data, 7, data.Length - 7, SocketFlags.None);
                    string message;
                    Assert.True(_received.TryTake(out message, 10000), "no message");
                    Assert.Equal("\u0002CAF\u00c9\u0003", message);
                    close();
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
