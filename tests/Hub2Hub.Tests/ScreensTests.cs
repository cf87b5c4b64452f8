using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using Xunit;

/// <summary>013's setup screens (after login), saved to the settings records and files of 082/182 and read back.</summary>
public class ScreensTests
{
    [Fact]
    public void CrossAgencyHubIDRegionAndAgencyCodeSavedAndReadBack()
    {
        using (var s = new Sample())
        {
            s.AddFile<XAIDDef, XAIDDefDALC>("XAIDDEF", "XAID");
            s.AddFile<XARegDef, XARegDefDALC>("XAREGDEF", "XARegionID");
            s.AddFile<XARegion, XARegionDALC>("XAREGION", "XARegionID+XANodeType+XANodeID", "XANodeType+XANodeID*", "XARegionID*");
            var board = new EventBoard();
            var utils = new Utils(board, s.Folder);
            var hub = new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub);
            var hubIDs = new XAgencyHubIDService(utils, board, hub);
            var regions = new XARegionsService(utils, board, hub);
            var codes = new XAgencyCodeService(utils, board, hub);
            var members = new XAgencyRegionsSetupService(utils, board, hub);
            board.PostEvent(this, new Hub2HubLoginEventArgs("P1", true));

            // The agency code screen shows the first active code of this hub (in key order, before the hub's own).
            codes.SaveRecord(new XAgencyCodeModel { AgencyCodeSelected = "AGY1", AgencyDescription = "Town PD", OriginatingHubAgencyIDSelected = "HUB2HUB_01_TOWN", Active = true, NWAgency = true });
            Assert.NotNull(hubIDs.SaveRecord(new XAgencyHubIDModel { MessageServerIDSelected = hub.HubMsgServerID, HubDesignation = "HUB2HUB_01_TOWN" }));
            regions.SaveRecord(new XARegionsModel { RegionCodeSelected = "NORTH", RegionDescription = "North Region", OriginatingHubAgencyIDSelected = "HUB2HUB_01_TOWN", Active = true });

            Assert.True(members.SaveRecord(new XAgencyRegionSetupModel { XARegionSelected = "NORTH", AgencyCodeSelected = "AGY1", IsAgency = true, StateAdd = true }));
            Assert.Equal(new[] { "North Region", "A-AGY1" }, members.LoadRecord().XARegionList["NORTH"]);
            Assert.Equal("HUB2HUB_01_TOWN", hubIDs.LoadRecord("").HubDesignation.Trim());
            var region = regions.LoadRecord();
            Assert.Equal(new[] { "NORTH", "North Region" }, new[] { region.RegionCodeSelected, region.RegionDescription });
            var code = codes.LoadRecord();
            Assert.Equal(new[] { "AGY1", "Town PD" }, new[] { code.AgencyCodeSelected, code.AgencyDescription });
            Assert.True(code.NWAgency);
        }
    }

    [Fact]
    public void WorkstationSettingsSavedAndReadBack()
    {
        using (var s = new Sample())
        {
            var board = new EventBoard();
            var utils = new Utils(board, s.Folder);
            var service = new MessagingWorkstationSettingsService(utils, board, new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub));
            var model = service.LoadRecord("");
            model.Description = "HUB ROOM";
            model.XaMods = "2";
            model.StartSuperHub = true;
            Assert.False(service.SaveRecord(model));

            board.PostEvent(this, new Hub2HubLoginEventArgs("P1", true));
            Assert.True(service.SaveRecord(model));
            var read = service.LoadRecord(model.WorkstationSelected);
            Assert.Equal(new[] { "HUB ROOM", "2" }, new[] { read.Description, read.XaMods });
            Assert.True(read.StartSuperHub);
        }
    }

    [Fact]
    public void MobileModuleCountKeptWhenWorkstationSavedUnedited()
    {
        using (var s = new Sample())
        {
            var board = new EventBoard();
            var utils = new Utils(board, s.Folder);
            var service = new MessagingWorkstationSettingsService(utils, board, new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub));
            board.PostEvent(this, new Hub2HubLoginEventArgs("P1", true));
            var model = service.LoadRecord("");
            model.MbDevMods = "3";
            Assert.True(service.SaveRecord(model));

            Assert.True(service.SaveRecord(service.LoadRecord(model.WorkstationSelected)));
            Assert.Equal("3", service.LoadRecord(model.WorkstationSelected).MbDevMods);
        }
    }

    [Fact]
    public void SupportedAgencyCheckedIsSavedAndReadBack()
    {
        using (var s = new Sample())
        {
            s.AddFile<Agency, AgencyDALC>("AGENCY", "AgencyCode+PorF");
            var board = new EventBoard();
            var service = new SupportedAgenciesService(new Utils(board, s.Folder), board);
            var model = service.LoadRecord("01", "1", "MSG");
            Assert.DoesNotContain(model.Agencies.Items.Cast<ListViewItem>(), a => a.Checked);
            model.Agencies.Items[0].Checked = true;
            Assert.True(service.SaveRecord(model));

            var read = service.LoadRecord("01", "1", "MSG");
            Assert.True(read.Agencies.Items[0].Checked);
            Assert.Equal(model.Agencies.Items[0].Text, read.Agencies.Items[0].Text);
        }
    }

    [Fact]
    public void TracePanelWritesTheTraceFile()
    {
        using (var s = new Sample())
        {
            var board = new EventBoard();
            var environment = new Utils(board, s.Folder).QuasaLin;
            new TraceSettingsService(board, environment).SaveRecord(new TraceSettingsModel { TraceFileLocation = s.Folder, TraceFileSize = "320000", TraceFileRollover = "10", TraceLevel = "Warning", TraceOn = "Y" }, "HUB2HUB");
            using (new TraceSettingsView(board, "HUB2HUB", environment))
            {
                board.PostEvent(this, new TraceWriteEventArgs("SwitchConnection", "OnError", "switch lost", TraceLevel.Error));
                board.PostEvent(this, new TraceWriteEventArgs("SwitchConnection", "OnData", "heartbeat", TraceLevel.Verbose));
            }
            foreach (var listener in Trace.Listeners.OfType<TextWriterTraceListenerWithTime>().ToList())
            {
                Trace.Listeners.Remove(listener);
                listener.Close();
            }
            // The view names the file location + "\GenericState.log" (one file name here, a file in the folder on Windows).
            var log = File.ReadAllText(s.Folder + "\\GenericState.log");
            File.Delete(s.Folder + "\\GenericState.log");
            Assert.Contains("ClassName-SwitchConnection : MethodName-OnError : TraceMessage-switch lost", log);
            Assert.DoesNotContain("heartbeat", log);
        }
    }
}
