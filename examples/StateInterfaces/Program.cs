using System;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;

namespace QuaveVik.Zalvero.State.Interfaces.Example
{
    /// <summary>
    /// Does the VB6 state screen's part: with the FOXTALKCON settings that the configure screen saves (server
    /// 127.0.0.1:port, device D1, version 7.4) in a folder, CreateObject("...ProtocolFoxTalk") with its events,
    /// InitSession, Connect, a status check, then a query (args[1], e.g. "DQ.D1.ID.TXTOLN/123456789") put on
    /// the queue in a MessageFoxTalk; prints the events until the reply (or a hot file hit) has come or 20 s
    /// have passed, and 2 s more for administrative messages.
    /// Usage: StateInterfaces.Example.exe port query [folder]; TTMB: TtmbExample.cs.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args[0] == "ttmb") return TtmbExample.Run(args);
            string folder = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "foxtalk-example");
            Directory.CreateDirectory(folder);
            SettingsConfig settings = new SettingsConfig(null, "#AGENCY", "#AGENCY", "ALL", folder);
            settings.SaveSetting("FOXTALKCON", "RemoteIPAddress", "127.0.0.1", SettingClassType.Global);
            settings.SaveSetting("FOXTALKCON", "RemotePort", args[0], SettingClassType.Global);
            settings.SaveSetting("FOXTALKCON", "DeviceID", "D1", SettingClassType.Global);
            settings.SaveSetting("FOXTALKCON", "MajorVersion", "7", SettingClassType.Global);
            settings.SaveSetting("FOXTALKCON", "MinorVersion", "4", SettingClassType.Global);
            settings.SaveSetting("FOXTALKCON", "NextCorrelationID", "1", SettingClassType.Global);

            ManualResetEvent replied = new ManualResetEvent(false);
            ProtocolFoxTalk fox = (ProtocolFoxTalk)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolFoxTalk");
            fox.FoxTalkStateConnected += () => Console.WriteLine("FoxTalkStateConnected");
            fox.FoxTalkStateShutdown += () => Console.WriteLine("FoxTalkStateShutdown");
            fox.FoxTalkError += e => Console.WriteLine("FoxTalkError " + e.ErrorCode + " " + e.ErrorMessage);
            fox.FoxTalkMsgArrival += e =>
            {
                Console.WriteLine("FoxTalkMsgArrival " + e.ClientOri + " hit=" + e.HitResponse + " " + e.StateReply.srMsgType + " " + e.StateReply.srMsgKey + " ref=" + e.StateReply.srCorrelationID + ": " + e.StateReply.VarPortion);
                replied.Set();
            };
            fox.FoxTalkNcicDelayedHit += e =>
            {
                Console.WriteLine("FoxTalkNcicDelayedHit " + e.ClientOri + ": " + e.StateReply.VarPortion);
                replied.Set();
            };
            fox.FoxTalkStateAdminMsg += e => Console.WriteLine("FoxTalkStateAdminMsg " + e.StateReply.VarPortion);
            fox.FoxTalkNcicAdminMsg += e => Console.WriteLine("FoxTalkNcicAdminMsg " + e.StateReply.VarPortion);
            fox.FoxTalkNletsAdminMsg += e => Console.WriteLine("FoxTalkNletsAdminMsg " + e.StateReply.VarPortion);

            string disk = string.Join("|", folder, folder, folder + Path.DirectorySeparatorChar, "", "", "", "", "", "", "", folder, "", "", "", "", folder);
            Console.WriteLine("InitSession " + fox.InitSession(disk, "Cmn", false, "EXAMPLE", false, true, false, "ID", "AGENCY"));
            Console.WriteLine("IsConfigured " + fox.IsConfigured);
            Console.WriteLine("Connect " + fox.Connect());
            Thread.Sleep(3000);
            fox.StatusCheck();

            dynamic message = Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.MessageFoxTalk");
            message.ClientOri = "MA0000000";
            message.CorrelationID = fox.ReturnCorrelationID();
            message.MessageType = "BNDLE";
            message.MessageKey = "DQ";
            message.Message = args[1];
            string error;
            Console.WriteLine("PutRequestOnQueue " + fox.PutRequestOnQueue(message, out error) + " " + error);
            bool done = replied.WaitOne(20000);
            Thread.Sleep(2000);
            Console.WriteLine("Disconnect " + fox.Disconnect());
            fox.Dispose();
            return done ? 0 : 1;
        }
    }
}
