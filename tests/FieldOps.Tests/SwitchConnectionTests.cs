using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>
    /// 180's switch connection from just behind ZalveroSwitchManager.DoStartup's licence check (the retry timer it arms),
    /// on the sample's settings (MsgSvrDef moved to the switch stand-in's port): 180 connects, the switch connects back to
    /// its data socket (fixed port 8990), and only then shows "Connected".
    /// </summary>
    public class SwitchConnectionTests
    {
        /// <summary>What 180's SwitchConnectionView shows, as its presenter sets it.</summary>
        private class StatusView : ISwitchConnectionView
        {
            public string MsgServerIDSelected { get; set; }
            public List<string> MsgServerID { get; set; }
            public string MsgServerIP { get; set; }
            public int MsgServerPort { get; set; }
            public string InterfaceStatus { get; set; }
            public string MessageStatus { get; set; }
            public int MessagesProcessed { get; set; }
            public System.Windows.Forms.ListViewItem MessageToAdd { get; set; }
            public bool IsDirty { get { return false; } }
        }

        [Fact]
        public void ConnectsToTheSwitchWhichConnectsBackToItsDataSocket()
        {
            int switchPort = FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                // 180's data socket reads UTF-16 (its workstation ID is the sample's MSGWKSV2 WorkstationID, $HOST).
                switchServer.Utf16Workstations.Add(System.Net.Dns.GetHostName());
                switchServer.Start();
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ServerPortNumber = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");

                // The program runs in the installation folder (StartupPath.xml), where the state query log STQRYREQ lies.
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = sample.Folder;
                var view = new StatusView();
                var manager = new ZalveroSwitchManager(utils, new SwitchConnectionPresenter(view, new SwitchConnectionModel(), new SwitchConnectionService(utils, eventBoard), utils, eventBoard), eventBoard);
                try
                {
                    // What DoStartup does past its licence check: arm the retry timer, which connects on its first tick.
                    typeof(ZalveroSwitchManager).GetMethod("EnableRetryTimer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { true });
                    Assert.True(SpinWait.SpinUntil(() => view.InterfaceStatus == "Connected", 30000), view.InterfaceStatus + " " + view.MsgServerIP + ":" + view.MsgServerPort + " switch " + switchPort + "\n" + switchLog);
                }
                finally
                {
                    manager.DoShutdown();
                    // The program's exit frees its module slot (107's named semaphore); here it is given back for the later tests.
                    object settings = typeof(ZalveroSwitchManager).GetField("_zalveroInterfaceSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                    (settings.GetType().GetField("_moduleSemaphoreHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings) as IDisposable)?.Dispose();
                    Environment.CurrentDirectory = folder;
                }
            }
        }

        /// <summary>The settings record holds four digits for the switch's port.</summary>
        private static int FreePort()
        {
            for (int port = 7921; ; port++)
            {
                try
                {
                    var listener = new TcpListener(System.Net.IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
