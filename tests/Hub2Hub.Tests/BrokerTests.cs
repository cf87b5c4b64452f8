using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using Xunit;

/// <summary>013: the broker on the sample's settings (MSGWKSV2 hub workstation, MsgSvrDef, MsgADVMsg).</summary>
public class BrokerTests
{
    [Fact]
    public void ConnectsToTheSwitchWithoutCompressionOrEncryption()
    {
        using (var s = new Sample())
        using (var log = new StringWriter())
        using (var server = new SwitchServer(7854))
        {
            server.Log = TextWriter.Synchronized(log);
            server.Start();
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = s.Folder;
            try
            {
                var board = new EventBoard();
                var view = new SwitchConnectionView(new Utils(board, s.Folder), board);
                Assert.True(view.DoStartup());

                // InitSwitchConnection (100) in, the switch connects back to the data socket and
                // answers InitSwitchReply (122).
                var clock = Stopwatch.StartNew();
                while (!log.ToString().Contains("OUT type 122") && clock.Elapsed.TotalSeconds < 30)
                {
                    Thread.Sleep(200);
                }
                Assert.Contains("IN type 100", log.ToString());
                Assert.Contains("8990  NN", log.ToString());
                Assert.Contains("OUT type 122", log.ToString());
                view.DoShutdown();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    [Fact]
    public void StopBeforeTheFirstRetryLeavesTheSwitchAlone()
    {
        using (var s = new Sample())
        using (var log = new StringWriter())
        using (var server = new SwitchServer(7854))
        {
            server.Log = TextWriter.Synchronized(log);
            server.Start();
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = s.Folder;
            try
            {
                var board = new EventBoard();
                var view = new SwitchConnectionView(new Utils(board, s.Folder), board);
                // Start arms the 5 s retry timer; a stop before its tick must not connect later.
                Assert.True(view.DoStartup());
                view.DoShutdown();
                Thread.Sleep(8000);
                Assert.DoesNotContain("IN type 100", log.ToString());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    [Fact]
    public void AdvancedServerSettingsSavedOnlyAfterLoginAndReadBack()
    {
        using (var s = new Sample())
        {
            var board = new EventBoard();
            var utils = new Utils(board, s.Folder);
            var service = new AdvServerSettingsService(utils, board,
                new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub));
            var model = new AdvServerSettingsModel();
            model.MessageServerIDSelected = "01";
            model.PollInterval = "75";
            model.TimetoRetry = "9";
            model.CheckWinsockInt = "100";
            model.ExpiredQueue = "600";
            model.HeartbeatInterval = "30";
            model.StartPortNum = "7860";
            model.EndPortNum = "7873";
            model.MissedHeartbeatSelected = "3";
            model.EncryptionTypeSelected = "2";
            model.EchoHeartbeat = true;
            Assert.False(service.SaveRecord(model));

            board.PostEvent(this, new Hub2HubLoginEventArgs("P1", true));
            Assert.True(service.SaveRecord(model));

            var read = service.LoadRecord();
            Assert.Equal("01", read.MessageServerIDSelected);
            Assert.Equal("75", read.PollInterval);
            Assert.Equal("9", read.TimetoRetry);
            Assert.True(read.EchoHeartbeat);
            Assert.False(read.UseCompression);
        }
    }

    [Fact]
    public void SettingsClaimTheHubsModuleSlot()
    {
        using (var s = new Sample())
        {
            var board = new EventBoard();
            var settings = new ZalveroInterfaceSettings(new Utils(board, s.Folder), board).GetInterfaceSettings(WorkStationType.Hub2Hub);
            // Slot 1's named semaphore, claimed by this load or an earlier one in this process (a claim lasts as long as it).
            Semaphore slot;
            Assert.True(Semaphore.TryOpenExisting("H2H01" + settings.MsgIntWKSServerID + new ZalveroRegStringHelper(s.Environment.Depart.ZALVERORegString).ZALVERORegNum, out slot));
            slot.Dispose();
        }
    }
}
