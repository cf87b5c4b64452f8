using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>180's agency and connector config screens: what their services save is read back, as the screens and
    /// MelvatoConnectionManager read it (the default agency's FOConfig, FOConnect of message server 01, module 1).</summary>
    public class ScreensTests
    {
        [Fact]
        public void AgencyAndConnectorConfigAreSavedAndReadBack()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                var agency = new FieldOpsAgencyConfigService(utils, eventBoard);
                Assert.True(agency.SaveRecord(new FieldOpsAgencyConfigModel { MessageServerID = "01", ModuleID = "1", AgencyIDSelected = "<Default>", FieldOpsConfig = new FieldOpsConfigString { UseAVLYN = "Y", CaseSearchYN = "N" } }));
                var connector = new FieldOpsConnectorConfigService(utils, eventBoard);
                Assert.True(connector.SaveRecord(new FieldOpsConnectorConfigModel { MessageServerID = "01", ModuleID = "1", FieldOpsConnectorConfig = new FieldOpsConnConfigString { URL = "ws://127.0.0.1:9/connector", PoliceAgencyID = "P-SPD-001" } }));

                FieldOpsAgencyConfigModel agencyRead = agency.LoadRecord("01", "1");
                Assert.Equal("Y", agencyRead.FieldOpsConfig.UseAVLYN);
                Assert.Equal("N", agencyRead.FieldOpsConfig.CaseSearchYN);
                FieldOpsConnectorConfigModel connectorRead = connector.LoadRecord("01", "1");
                Assert.Equal("ws://127.0.0.1:9/connector", connectorRead.FieldOpsConnectorConfig.URL.Trim());
                Assert.Equal("P-SPD-001", connectorRead.FieldOpsConnectorConfig.PoliceAgencyID.Trim());
            }
        }

        /// <summary>The supported agencies screen: the checked rows (routing agency, agency code, P/F/E after the Supported
        /// flag) are saved under MSGIAGY and read back; with none checked the save reports false and clears the list.</summary>
        [Fact]
        public void SupportedAgenciesAreSavedAndReadBack()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var service = new SupportedAgenciesService(new Utils(eventBoard, sample.Folder), eventBoard);
                var model = new SupportedAgenciesModel { MessageServerID = "01", ModuleID = "1" };
                model.Agencies.Items.Add(new System.Windows.Forms.ListViewItem(new[] { "N", "PA0000000", "SPD", "P" }) { Checked = true });
                model.Agencies.Items.Add(new System.Windows.Forms.ListViewItem(new[] { "N", "FD0000000", "SFD", "F" }));
                Assert.True(service.SaveRecord(model));

                var stored = new JalvoLix.DOList();
                stored.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, service.LoadRecord("01", "1", "MPS"));
                Assert.Equal(1, stored.ListItems.Count);
                Assert.Equal("PA0000000 SPD P", stored.ListItems[1].get_SubItem(1) + " " + stored.ListItems[1].get_SubItem(2) + " " + stored.ListItems[1].get_SubItem(3));

                model.Agencies.Items[0].Checked = false;
                Assert.False(service.SaveRecord(model));
                Assert.Equal("", service.LoadRecord("01", "1", "MPS").Trim());
            }
        }
    }
}
