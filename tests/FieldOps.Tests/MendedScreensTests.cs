using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>180's screens on settings with no log level or theme chosen, and the host options without a setup.</summary>
    public class MendedScreensTests
    {
        private class OptionsView : IHostView
        {
            public string Tracing { get; set; }
            public string AutoStart { get; set; }
            public string InterfaceStatus { get; set; }
            public string MpsPath { get; set; }
            public bool IsDirty => true;
        }

        /// <summary>A connector setting saved without a log level is shown and read back from the screen, as its Save does.</summary>
        [Fact]
        public void ConnectorConfigWithoutALogLevelIsReadFromTheScreen()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                Assert.True(new FieldOpsConnectorConfigService(utils, eventBoard).SaveRecord(new FieldOpsConnectorConfigModel { MessageServerID = "01", ModuleID = "1",
                    FieldOpsConnectorConfig = new FieldOpsConnConfigString { URL = "ws://127.0.0.1:9/connector" } }));

                var view = new FieldOpsConnectorConfigView(utils, eventBoard, new ZalveroInterfaceSettingsStruct { MsgIntWKSServerID = "01", ModuleID = 1 });
                Assert.Equal("ws://127.0.0.1:9/connector", view.FieldOpsConnectorConfig.URL.Trim());
            }
        }

        /// <summary>An agency setting whose theme is not in the agency's theme list is read back from the screen with its theme kept.</summary>
        [Fact]
        public void AgencyConfigWithAnUnlistedThemeKeepsIt()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                using (var settings = new SettingsDALC(sample.Environment.FullDB("SETTINGS", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var theme = new Settings { AgencyCode = "", UserID = "#AGENCY", System = "MPS", SettingID = "ConTheme", SeqOrCode = "1", VarPortion = new ConThemeCtrlString { ThemeDesc = "NIGHT" }.tRecBuffer };
                    Assert.Equal(BtrStatus.OK, settings.Insert(ref theme));
                }
                Assert.True(new FieldOpsAgencyConfigService(utils, eventBoard).SaveRecord(new FieldOpsAgencyConfigModel { MessageServerID = "01", ModuleID = "1", AgencyIDSelected = "<Default>",
                    FieldOpsConfig = new FieldOpsConfigString { UseAVLYN = "Y", ConsoleTheme = "NOTHEME" } }));

                var view = new FieldOpsAgencyConfigView(utils, eventBoard, new ZalveroInterfaceSettingsStruct { MsgIntWKSServerID = "01", ModuleID = 1 });
                FieldOpsConfigString config = view.FieldOpsConfig;
                Assert.Equal("Y", config.UseAVLYN);
                Assert.Equal("NOTHEME", config.ConsoleTheme.Trim());
            }
        }

        /// <summary>Without a startup path the host options have no service: a changed option is not saved, and no error is raised.</summary>
        [Fact]
        public void HostOptionsWithoutASetupAreNotSaved()
        {
            var presenter = new HostPresenter(new OptionsView { Tracing = "Y", AutoStart = "N" }, new HostModel());
            Assert.False(presenter.Save());
        }
    }
}
