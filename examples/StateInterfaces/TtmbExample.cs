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
    /// The VB6 state screen's part for TTMB: with the TTMBCON settings that the configure screen saves (tenant,
    /// agency, allowed responses, agency ORI) in a folder, CreateObject("...ProtocolTTMB") with its events,
    /// InitSession, Connect (subscribes with the broker named in QuaveVik.Zalvero.ProxyEndpointReader.DLL.config),
    /// a status check, then a query (message key args[1], e.g. "DQ", message args[2], e.g. "DQ.OLN/D123456789.MA")
    /// in a MessageTTMB; prints the events until the broker's response has come or 20 s have passed, and 2 s more
    /// for administrative messages.
    /// Usage: StateInterfaces.Example.exe ttmb messageKey message [folder]
    /// </summary>
    static class TtmbExample
    {
        public static int Run(string[] args)
        {
            string folder = args.Length > 3 ? args[3] : Path.Combine(Path.GetTempPath(), "ttmb-example");
            Directory.CreateDirectory(folder);
            SettingsConfig settings = new SettingsConfig(null, "#AGENCY", "#AGENCY", "ALL", folder);
            settings.SaveSetting("TTMBCON", "TenantName", "ZALVERO", SettingClassType.Both);
            settings.SaveSetting("TTMBCON", "AgencyNames", "AGENCY;", SettingClassType.Both);
            settings.SaveSetting("TTMBCON", "AllowedResponses", "Response;Hit;NoHit;StateAdmin;NcicAdmin;NletsAdmin;NcicDelayedHit;Error", SettingClassType.Both);
            settings.SaveSetting("TTMBCON", "AgencyORI", "MA0000000", SettingClassType.Both);

            ManualResetEvent replied = new ManualResetEvent(false);
            ProtocolTTMB ttmb = (ProtocolTTMB)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolTTMB");
            ttmb.TTMBStateConnected += () => Console.WriteLine("TTMBStateConnected");
            ttmb.TTMBStateShutdown += () => Console.WriteLine("TTMBStateShutdown");
            ttmb.TTMBStatusCheck += e => Console.WriteLine("TTMBStatusCheck " + e.Status);
            ttmb.TTMBError += e => Console.WriteLine("TTMBError " + e.ErrorCode + " " + e.ErrorMessage);
            ttmb.TTMBSendMsgStatus += e => Console.WriteLine("TTMBSendMsgStatus " + e.CorrelationID + " " + e.Success);
            ttmb.TTMBMsgArrival += e =>
            {
                Console.WriteLine("TTMBMsgArrival " + e.ClientOri + " hit=" + e.HitResponse + " " + e.StateReply.srMsgType + " " + e.StateReply.srMsgKey + " ref=" + e.StateReply.srCorrelationID + ": " + e.StateReply.VarPortion);
                replied.Set();
            };
            ttmb.TTMBNcicDelayedHit += e =>
            {
                Console.WriteLine("TTMBNcicDelayedHit " + e.ClientOri + ": " + e.StateReply.VarPortion);
                replied.Set();
            };
            ttmb.TTMBStateAdminMsg += e => Console.WriteLine("TTMBStateAdminMsg " + e.StateReply.VarPortion);
            ttmb.TTMBNcicAdminMsg += e => Console.WriteLine("TTMBNcicAdminMsg " + e.StateReply.VarPortion);
            ttmb.TTMBNletsAdminMsg += e => Console.WriteLine("TTMBNletsAdminMsg " + e.StateReply.VarPortion);

            string disk = string.Join("|", folder, folder, folder + Path.DirectorySeparatorChar, "", "", "", "", "", "", "", folder, "", "", "", "", folder);
            Console.WriteLine("InitSession " + ttmb.InitSession(disk, "Cmn", false, "EXAMPLE", false, true, false, "MA", "AGENCY"));
            Console.WriteLine("IsConfigured " + ttmb.IsConfigured);
            Console.WriteLine("Connect " + ttmb.Connect());
            ttmb.StatusCheck();

            dynamic message = Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.MessageTTMB");
            message.ClientOri = "MA0000001";
            message.CorrelationID = ttmb.ReturnCorrelationID();
            message.MessageType = "BNDLE";
            message.MessageKey = args[1];
            message.Message = args[2];
            message.SendingAgency = "AGENCY";
            message.UnitID = "U1";
            message.PersonnelID = "P1";
            string error;
            Console.WriteLine("PutRequestOnQueue " + ttmb.PutRequestOnQueue(message, out error) + " " + error);
            bool done = replied.WaitOne(20000);
            Thread.Sleep(2000);
            Console.WriteLine("Disconnect " + ttmb.Disconnect());
            ttmb.Dispose();
            return done ? 0 : 1;
        }
    }
}
