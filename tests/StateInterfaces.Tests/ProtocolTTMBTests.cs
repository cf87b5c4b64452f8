using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.ProxyEndPointReader;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;
using QuaveVik.Zalvero.Ttmb;
using QuaveVik.Zalvero.VelleBex;
using Xunit;

public class ProtocolTTMBTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "ttmb-" + Guid.NewGuid().ToString("N"));
    readonly BlockingCollection<string> events = new BlockingCollection<string>();
    readonly TtmbBroker broker;
    readonly ProtocolTTMB ttmb;

    // The broker stand-in on two free ports, named in the DLL.config that 024 reads beside its assembly; the
    // TTMBCON settings as the configure screen saves them; ProtocolTTMB created by ProgId as the VB6 client does.
    public ProtocolTTMBTests()
    {
        int port = FreePortPair();
        broker = new TtmbBroker(port, new[] { "D123456789\tDOE, JOHN LICENSE VALID", "ABC123\tSTOLEN VEHICLE\tNcicDelayedHit" });
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(InboundTTMBProxy).Assembly.CodeBase).LocalPath), "QuaveVik.Zalvero.ProxyEndpointReader.DLL.config"),
            "<configuration><appSettings><add key=\"ProxyUri\" value=\"net.tcp://127.0.0.1:" + port + "/InboundService\" /><add key=\"ProxyMode\" value=\"None\" />" +
            "<add key=\"SubProxyUri\" value=\"net.tcp://127.0.0.1:" + (port + 1) + "/InboundSubscribeService\" /><add key=\"SubProxyMode\" value=\"None\" /></appSettings></configuration>");
        Directory.CreateDirectory(folder);
        SettingsConfig settings = new SettingsConfig(null, "#AGENCY", "#AGENCY", "ALL", folder);
        foreach (string[] s in new[] { new[] { "TenantName", "ZALVERO" }, new[] { "AgencyNames", "AGENCY;" }, new[] { "AgencyORI", "MA0000000" }, new[] { "NextCorrelationID", "41" }, new[] { "AllowedResponses", "Hit;NoHit;StateAdmin;NcicDelayedHit" } })
            settings.SaveSetting("TTMBCON", s[0], s[1], SettingClassType.Both);
        ttmb = (ProtocolTTMB)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolTTMB");
        ttmb.TTMBMsgArrival += e => events.Add("arrival " + e.ClientOri + " " + e.HitResponse + " " + e.StateReply.srCorrelationID.Trim() + " " + e.StateReply.VarPortion);
        ttmb.TTMBNcicDelayedHit += e => events.Add("delayed " + e.StateReply.VarPortion);
        ttmb.TTMBStateAdminMsg += e => events.Add("state " + e.StateReply.VarPortion);
        ttmb.TTMBNcicAdminMsg += e => events.Add("ncic " + e.StateReply.VarPortion);
        ttmb.TTMBSendMsgStatus += e => events.Add("sent " + e.CorrelationID + " " + e.Success);
        string disk = string.Join("|", folder, folder, folder + Path.DirectorySeparatorChar, "", "", "", "", "", "", "", folder, "", "", "", "", folder);
        Assert.True(ttmb.InitSession(disk, "Cmn", false, "TEST", false, true, false, "MA", "AGENCY"));
        Assert.True(ttmb.Connect());
    }

    static int FreePortPair()
    {
        while (true)
        {
            TcpListener first = new TcpListener(IPAddress.Loopback, 0), second = null;
            first.Start();
            int port = ((IPEndPoint)first.LocalEndpoint).Port;
            try { second = new TcpListener(IPAddress.Loopback, port + 1); second.Start(); return port; }
            catch (SocketException) { }
            finally { first.Stop(); if (second != null) second.Stop(); }
        }
    }

    public void Dispose()
    {
        ttmb.Disconnect();
        ttmb.Dispose();
        broker.Dispose();
        Directory.Delete(folder, true);
    }

    MessageTTMB Query(string key, string message)
    {
        return new MessageTTMB { ClientOri = "MA0000001", CorrelationID = ttmb.ReturnCorrelationID(), MessageType = "BNDLE", MessageKey = key, Message = message, SendingAgency = "AGENCY" };
    }

    string Next()
    {
        string next;
        Assert.True(events.TryTake(out next, 15000));
        return next;
    }

    // Subscribe on connect; queries through 085/024 to the broker, whose responses and unsolicited messages come
    // back over the subscription as the COM events.
    [Fact]
    public void QueriesAreAnsweredOverTheSubscriptionAndPublishedMessagesArriveAsEvents()
    {
        string error;
        foreach (var query in new[] { Query("DQ", "DQ.OLN/D123456789.MA"), Query("QW", "QW.NAM/ROE,RICHARD"), Query("RQ", "RQ.LIC/ABC123.MA") })
        {
            Assert.True(ttmb.PutRequestOnQueue(query, out error));
            Assert.Equal("sent " + query.CorrelationID + " True", Next());
            Assert.Equal(new[] { "arrival MA0000001 True 41 DOE, JOHN LICENSE VALID", "arrival MA0000001 False 42 No records found", "delayed STOLEN VEHICLE" }[int.Parse(query.CorrelationID) - 41], Next());
        }
        Assert.Contains(broker.Received, q => q.Contains(">D123456789<") && q.Contains("<AgencyName>AGENCY</AgencyName>"));
        broker.Send(MessageType.NcicAdmin, "NOT SUBSCRIBED");
        broker.Send(MessageType.StateAdmin, "STATE LINE UP");
        Assert.Equal("state STATE LINE UP", Next());
    }

    // 085's manager built over the XmlConfig settings (XmlConfig.xml beside the host) sends its queries with them.
    [Fact]
    public void ManagerOverXmlSettingsQueriesTheBrokerWithThem()
    {
        XmlConfig xml = new XmlConfig();
        foreach (string[] s in new[] { new[] { "TenantName", "XMLTENANT" }, new[] { "AgencyNames", "AGENCY;" }, new[] { "AgencyORI", "MA9999999" }, new[] { "AllowedResponses", "Hit;NoHit" } })
            xml.SetXmlSetting(s[0], s[1]);
        try
        {
            string error = string.Empty;
            TTMBMessageManager manager = new TTMBMessageManager(null, false, xml, ConfigFileType.xmlConfig, "TEST", "AGENCY");
            Assert.True(manager.DoConnect(ref error));
            manager.DoQuery("BNDLE", "DQ", "77", "", "", "DQ.OLN/D123456789.MA", "", "", "AGENCY", ref error);
            manager.DoDisconnect();
            Assert.Contains(broker.Received, q => q.Contains(">XMLTENANT<") && q.Contains(">MA9999999<"));
        }
        finally
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml"));
        }
    }

    [Fact]
    public void MessageKeyWithNoBrokerQueryIsRefused()
    {
        string error;
        Assert.False(ttmb.PutRequestOnQueue(Query("ZZ", "ZZ.OLN/D123456789"), out error));
        Assert.Contains("Unable to submit to the Message Switch this MessageKey: ZZ", error);
        Assert.Equal("sent 41 False", Next());
        Assert.Empty(broker.Received);
    }

    // With nothing listening at the configured address, starting the inbound client reports the failure and returns
    // false to its caller (085's Connect, which then reports the proxy not opened).
    [Fact]
    public void StartingTheInboundClientWithNoBrokerListeningReturnsFalse()
    {
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(InboundTTMBProxy).Assembly.CodeBase).LocalPath), "QuaveVik.Zalvero.ProxyEndpointReader.DLL.config"),
            "<configuration><appSettings><add key=\"ProxyUri\" value=\"net.tcp://127.0.0.1:" + FreePortPair() + "/InboundService\" /><add key=\"ProxyMode\" value=\"None\" /></appSettings></configuration>");
        using (InboundTTMBProxy proxy = new InboundTTMBProxy())
        {
            int reports = 0;
            proxy.ProxyStatus += (s, e) => { if (++reports > 20) throw new InvalidOperationException("Still reconnecting after 20 reports"); };
            Assert.False(proxy.DoStartInboundServiceClient());
        }
    }
}
