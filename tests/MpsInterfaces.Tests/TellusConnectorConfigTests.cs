using System;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 108's Tellus Connection SetUp page: Save writes the connector (SETTINGS MPS/TELLUSCON of the module and
    // message server), and the page opened again reads it back.
    public class TellusConnectorConfigTests
    {
        static TellusConnectorConfigView Open(Sample sample)
        {
            var board = new EventBoard();
            return new TellusConnectorConfigView(new Utils(board, sample.Folder), board, new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" }, new TellusInterfaceDefinition());
        }

        static Control Field(TellusConnectorConfigView view, string name)
        {
            return (Control)typeof(TellusConnectorConfigView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        [Fact]
        public void SavedConnectorIsReadBackByThePage()
        {
            using (var sample = new Sample())
            {
                using (var view = Open(sample))
                {
                    Field(view, "txtToken").Text = "token";
                    Field(view, "txtSecret").Text = "secret";
                    Field(view, "txtURI").Text = "http://127.0.0.1:8096";
                    Field(view, "txtListenPrefix").Text = "http://127.0.0.1:8097/";
                    Field(view, "txtHeartbeat").Text = "30";
                    ((ComboBox)Field(view, "comboBoxLogLevel")).SelectedItem = "Verbose";
                    typeof(TellusConnectorConfigView).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                    Assert.False(view.IsDirty);
                }
                using (var view = Open(sample))
                {
                    var connector = view.TellusConnectorConfig;
                    Assert.Equal("token", connector.Token.Trim());
                    Assert.Equal("secret", connector.Secret.Trim());
                    Assert.Equal("http://127.0.0.1:8096", connector.URI.Trim());
                    Assert.Equal("http://127.0.0.1:8097/", connector.ListenPrefix.Trim());
                    Assert.Equal("30", connector.Heartbeat.Trim());
                    Assert.Equal("Verbose", connector.LogLevel.Trim());
                }
            }
        }

        // Setting the connector tells listeners the name of the property that changed.
        [Fact]
        public void SettingTheConnectorNamesItsProperty()
        {
            var model = new QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.TellusConnectorConfigModel();
            string changed = null;
            model.PropertyChanged += (s, e) => changed = e.PropertyName;
            model.TellusConnectorConfig = null;
            Assert.Equal(nameof(model.TellusConnectorConfig), changed);
        }

        // The host setup record: Save on the host page writes it, and the presenter loads it by the interface's setting ID.
        [Fact]
        public void SavedHostSetupIsLoadedByTheInterfacesSettingId()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var service = new HostService(new Utils(board, sample.Folder), board);
                Assert.True(service.SaveRecord(new HostModel { AutoStart = "Y", Tracing = "Y" }));

                HostModel loaded = service.LoadRecord(new TellusInterfaceDefinition().HostSetupSettingConstant);
                Assert.NotNull(loaded);
                Assert.Equal("Y", loaded.AutoStart.Trim());
                Assert.Equal("Y", loaded.Tracing.Trim());
            }
        }
    }
}
