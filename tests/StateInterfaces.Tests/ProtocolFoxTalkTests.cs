using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.FoxTalk;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;
using Xunit;

public class ProtocolFoxTalkTests : IDisposable
{
    const int Port = 17701;
    readonly string folder = Path.Combine(Path.GetTempPath(), "foxtalk-" + Guid.NewGuid().ToString("N"));
    readonly FoxTalkServer server = new FoxTalkServer(Port, new[] { "OLN/123456789\tDOE, JOHN LIC VALID", "OLN/999\tWANTED HIT\tHFR" });

    public void Dispose()
    {
        server.Dispose();
        Directory.Delete(folder, true);
    }

    // As the VB6 client: CreateObject by ProgId, InitSession on the disk array, Connect (version handshake),
    // queries in MessageFoxTalk, replies and administrative messages through the COM events.
    [Fact]
    public void QueryIsAnsweredAndAdminMessagesArriveAsEvents()
    {
        Directory.CreateDirectory(folder);
        SettingsConfig settings = new SettingsConfig(null, "#AGENCY", "#AGENCY", "ALL", folder);
        foreach (string[] s in new[] { new[] { "RemoteIPAddress", "127.0.0.1" }, new[] { "RemotePort", Port.ToString() }, new[] { "DeviceID", "D1" }, new[] { "MajorVersion", "7" }, new[] { "NextCorrelationID", "41" } })
            settings.SaveSetting("FOXTALKCON", s[0], s[1], SettingClassType.Global);
        BlockingCollection<string> events = new BlockingCollection<string>();
        ProtocolFoxTalk fox = (ProtocolFoxTalk)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolFoxTalk");
        fox.FoxTalkMsgArrival += e => events.Add("arrival " + e.ClientOri + " " + e.HitResponse + " " + e.StateReply.srCorrelationID.Trim() + " " + e.StateReply.VarPortion);
        fox.FoxTalkNcicDelayedHit += e => events.Add("delayed " + e.StateReply.VarPortion);
        fox.FoxTalkNcicAdminMsg += e => events.Add("ncic " + e.StateReply.VarPortion);
        fox.FoxTalkStateAdminMsg += e => events.Add("state " + e.StateReply.VarPortion);
        string disk = string.Join("|", folder, folder, folder + Path.DirectorySeparatorChar, "", "", "", "", "", "", "", folder, "", "", "", "", folder);
        Assert.True(fox.InitSession(disk, "Cmn", false, "TEST", false, true, false, "ID", "AGENCY"));
        fox.StatusCheck();
        Assert.True(fox.Connect());
        Thread.Sleep(3000);
        // A second Connect replaces the first link: each admin message below arrives once.
        Assert.True(fox.Connect());
        Thread.Sleep(3000);
        string next;
        foreach (string query in new[] { "DQ.D1.ID.TXTOLN/123456789", "DQ.D1.ID.TXTOLN/555", "DQ.D1.ID.TXTOLN/999" })
        {
            MessageFoxTalk message = new MessageFoxTalk { ClientOri = "MA0000000", CorrelationID = fox.ReturnCorrelationID(), MessageType = "BNDLE", MessageKey = "DQ", Message = query };
            Assert.True(fox.PutRequestOnQueue(message, out next));
            Assert.True(events.TryTake(out next, 15000));
            Assert.Equal(new[] { "arrival MA0000000 True 41 DOE, JOHN LIC VALID", "arrival MA0000000 False 42 No records found", "delayed WANTED HIT" }[int.Parse(message.CorrelationID) - 41], next);
        }
        server.SendAdmin("NCIC", "NCIC DOWN AT 0200");
        server.SendAdmin("MA", "STATE LINE UP");
        Assert.True(events.TryTake(out next, 10000));
        Assert.Equal("ncic NCIC DOWN AT 0200", next);
        Assert.True(events.TryTake(out next, 10000));
        Assert.Equal("state STATE LINE UP", next);
        fox.Disconnect();
        fox.Dispose();
    }
}
