using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.MessageSwitch;
using Xunit;

public class MessageSwitchTests : IDisposable
{
    const int Port = 17852;
    readonly SwitchServer server = new SwitchServer(Port) { Log = TextWriter.Null };

    public MessageSwitchTests() { server.Start(); }

    public void Dispose() { server.Dispose(); }

    // Headers as the clients' BuildConnectionMessageString fill them (039: V2 "3.0"; 114/075/177/107: V1 "2.1").
    static T Header<T>(T m, string version, string type, string id, string from, string to, string body) where T : IZalveroCommonObject
    {
        string[] values = { version, "20", type, "3", "0", body.Length.ToString(), "NJ0000000", "", from, "127.0.0.1", "NJ0000000", id, "", "NJ0000000", to };
        for (short i = 0; i < values.Length; i++) m.tSetFieldValue(i, values[i]);
        m.tSetFieldValue(m.tFieldByName("VarPortion"), body);
        return m;
    }

    // Framed as 039's SendMessageToServer and 123's OnSendMessageToZalveroSwitch (type 100): trimmed record, "N".
    static void Send(TcpClient c, IZalveroCommonObject m)
    {
        byte[] data = Encoding.ASCII.GetBytes("\u0002ZALVERO" + m.tRecBuffer.Trim() + "N" + "CMI\u0003");
        c.GetStream().Write(data, 0, data.Length);
    }

    static T Read<T>(FrameReader reader) where T : IZalveroCommonObject, new()
    {
        string frame = reader.Next();
        Assert.StartsWith("ZALVERO", frame);
        Assert.EndsWith("CMI", frame);
        T m = new T();
        m.tRecBuffer = frame.Substring(7, frame.Length - 10);
        return m;
    }

    static TcpClient Connect()
    {
        return new TcpClient("127.0.0.1", Port) { ReceiveTimeout = 10000 };
    }

    [Fact]
    public void PipeInterfaceAndModuleConnect_AndAMessageReachesTheInterfaceItsHeaderNames()
    {
        TcpListener dataSocket = new TcpListener(IPAddress.Loopback, 8991);
        dataSocket.Start();
        using (TcpClient mobile = Connect())
        using (TcpClient state = Connect())
        {
            MSGInitSwitchConnectionString init = new MSGInitSwitchConnectionString { iscReceivePort = "8991" };
            Send(mobile, Header(new MsgZALVEROMessageString(), "2.1", "100", "7", "MOBILEIF", "127.0.0.1", init.tRecBuffer));
            TcpClient pipe = dataSocket.AcceptTcpClient();
            pipe.ReceiveTimeout = 10000;
            FrameReader fromSwitch = new FrameReader(pipe.GetStream());
            MsgZALVEROMessageString reply = Read<MsgZALVEROMessageString>(fromSwitch);
            Assert.Equal("122", reply.mhMsgType.Trim());
            Assert.Equal("7", reply.mhMsgRefID.Trim());
            Assert.Equal("MOBILEIF", reply.mhDeviceIDTo.Trim());
            Assert.Equal("8991", new MSGInitSwitchReplyString { tRecBuffer = reply.VarPortion }.isrReceivePort);

            Send(state, Header(new MsgZALVEROMessageV2String(), "3.0", "101", "1", "STATEIF", "127.0.0.1", new MSGInitModuleConnectionString().tRecBuffer));
            Send(state, Header(new MsgZALVEROMessageV2String(), "3.0", "3003", "2", "STATEIF", "MOBILEIF", "SMITH/JOHN   "));

            MsgZALVEROMessageV2String query = Read<MsgZALVEROMessageV2String>(fromSwitch);
            Assert.Equal("3003", query.mhMsgType.Trim());
            Assert.Equal("STATEIF", query.mhDeviceIDFrom.Trim());
            Assert.Equal("SMITH/JOHN   ", query.VarPortion);
            pipe.Close();
        }
        dataSocket.Stop();
    }

    [Fact]
    public void MalformedFrameAndUnknownAddressAreRefusedToTheSender()
    {
        using (TcpClient state = Connect())
        {
            FrameReader fromSwitch = new FrameReader(state.GetStream());
            byte[] junk = Encoding.ASCII.GetBytes("\u0002ZALVEROHELLO SWITCHCMI\u0003");
            state.GetStream().Write(junk, 0, junk.Length);
            MsgZALVEROMessageV2String refused = Read<MsgZALVEROMessageV2String>(fromSwitch);
            Assert.Equal("112", refused.mhMsgType.Trim());
            Assert.Contains("no ZALVERO message header", new MSGErrorString { tRecBuffer = refused.VarPortion }.VarPortion);

            Send(state, Header(new MsgZALVEROMessageV2String(), "3.0", "3003", "5", "STATEIF", "NOSUCHWKS", "Q"));
            refused = Read<MsgZALVEROMessageV2String>(fromSwitch);
            Assert.Equal("112", refused.mhMsgType.Trim());
            Assert.Equal("5", refused.mhMsgRefID.Trim());
            Assert.Equal("STATEIF", refused.mhDeviceIDTo.Trim());
        }
    }
}
