using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using Xunit;

/// <summary>013: partner hubs on the sample's hub listen port (MsgSvrDef: 127.0.0.1 7856).</summary>
public class CrossAgencyTests
{
    [Fact]
    public void QueryFromOnePartnerHubIsPassedToTheOther()
    {
        OnHub((utils, board, settings) =>
        {
            using (var a = new Peer(utils, board, settings))
            using (var b = new Peer(utils, board, settings))
            {
                Assert.True(a.Join("HA", "N"));
                Assert.True(b.Join("HB", "N"));
                var query = new MsgXAMNSQueryString().tRecBuffer;
                a.Send(ZalveroMessageType.XAQueryExplode, "HA", query);

                // The hub adds its cross-agency header, addressed to the other hub's ID.
                var passed = b.Receive();
                Assert.Equal(((int)ZalveroMessageType.XAQueryExplode).ToString(), passed.mhMsgType.Trim());
                Assert.Equal("HB", passed.mhZALVERORoutingAgencyTo.Trim());
                Assert.Equal("1", passed.mhAdditionalHeaders.Trim());
                Assert.EndsWith(query.TrimEnd(), passed.VarPortion.TrimEnd());
            }
        });
    }

    [Fact]
    public void PartnerAskingForEncryptionGetsNoPlainReply()
    {
        // Xceed Encryption (stubs/Xceed) refuses its licence key: nothing is encrypted, so the hub
        // sends nothing and drops the link.
        OnHub((utils, board, settings) =>
        {
            using (var a = new Peer(utils, board, settings))
            {
                Assert.False(a.Join("HA", "Y"));
            }
        });
    }

    private static void OnHub(Action<Utils, EventBoard, ZalveroInterfaceSettingsStruct> run)
    {
        using (var s = new Sample())
        {
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = s.Folder;
            try
            {
                var board = new EventBoard();
                var utils = new Utils(board, s.Folder);
                var view = new OtherServersConnectionView(utils, board);
                Assert.True(view.DoStartup());
                try
                {
                    run(utils, board, new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub));
                }
                finally
                {
                    view.DoShutdown();
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    /// <summary>A partner hub: connects to the hub's listen port and takes replies on its own receive port.</summary>
    private class Peer : IDisposable
    {
        private readonly Utils _utils;
        private readonly EventBoard _board;
        private readonly ZalveroInterfaceSettingsStruct _settings;
        private readonly TcpListener _listener;
        private readonly TcpClient _client;
        private Socket _replies;
        private string _buffer = string.Empty;

        public Peer(Utils utils, EventBoard board, ZalveroInterfaceSettingsStruct settings)
        {
            _utils = utils;
            _board = board;
            _settings = settings;
            // The handshake carries the receive port in four digits.
            for (var port = 9300; _listener == null; port++)
            {
                try
                {
                    _listener = new TcpListener(IPAddress.Loopback, port);
                    _listener.Start();
                }
                catch (SocketException)
                {
                    _listener = null;
                }
            }
            _client = new TcpClient("127.0.0.1", settings.ServerListenPort);
        }

        /// <summary>The handshake and hub init; false when the hub drops the link instead of replying.</summary>
        public bool Join(string hubID, string useEncryptionYN)
        {
            var init = new MSGInitSwitchConnectionString();
            init.iscReceivePort = ((IPEndPoint)_listener.LocalEndpoint).Port.ToString();
            init.iscUseCompressionYN = "N";
            init.iscUseEncryptionYN = useEncryptionYN;
            init.iscEncryptionType = "1";
            Send(ZalveroMessageType.CadInitializationHandshake, hubID, init.tRecBuffer);
            Assert.True(_listener.Server.Poll(30000000, SelectMode.SelectRead));
            _replies = _listener.AcceptSocket();
            var reply = Receive();
            if (reply == null)
            {
                return false;
            }
            Assert.Equal(((int)ZalveroMessageType.CadXASWInitSwitchReply).ToString(), reply.mhMsgType.Trim());
            Send(ZalveroMessageType.CadXASWInitialization, hubID, string.Empty);
            Assert.Equal(((int)ZalveroMessageType.CadXASWInitializationReply).ToString(), Receive().mhMsgType.Trim());
            return true;
        }

        public void Send(ZalveroMessageType type, string agency, string body)
        {
            var message = new ZalveroMsgProcessor(_utils, _board).InitReplyMessage("1", type, ZalveroMsgPriorityLevelType.ReplyPriority, "ORI", agency, "WS");
            message.mhAdditionalHeaders = "0";
            message.VarPortion = body;
            message.mhMsgBodyLength = body.Length.ToString();
            var data = Encoding.ASCII.GetBytes(_settings.MsgStartDelim + message.tRecBuffer + _settings.MsgEndDelim);
            _client.GetStream().Write(data, 0, data.Length);
        }

        public MsgZALVEROMessageString Receive()
        {
            var clock = Stopwatch.StartNew();
            var chunk = new byte[65536];
            int end;
            while ((end = _buffer.IndexOf(_settings.MsgEndDelim, StringComparison.Ordinal)) < 0)
            {
                Assert.True(clock.Elapsed.TotalSeconds < 30, "no message from the hub");
                if (_replies.Poll(200000, SelectMode.SelectRead))
                {
                    var read = _replies.Receive(chunk);
                    if (read == 0)
                    {
                        return null;
                    }
                    _buffer += Encoding.ASCII.GetString(chunk, 0, read);
                }
            }
            var start = _buffer.IndexOf(_settings.MsgStartDelim, StringComparison.Ordinal) + _settings.MsgStartDelim.Length;
            var text = _buffer.Substring(start, end - start);
            _buffer = _buffer.Substring(end + _settings.MsgEndDelim.Length);
            return new MsgZALVEROMessageString { tRecBuffer = text };
        }

        public void Dispose()
        {
            _client.Close();
            if (_replies != null)
            {
                _replies.Close();
            }
            _listener.Stop();
        }
    }
}
