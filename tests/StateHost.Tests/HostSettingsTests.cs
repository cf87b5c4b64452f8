using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace StateHost.Tests
{
    public class HostSettingsTests
    {
        [Fact]
        public void NcicHitListSavedForAMessageServerIsLoadedBackAndResetLeavesTheDefaults()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var service = new NcicHitService(new Utils(eventBoard, sample.Folder), eventBoard);
                var model = new NcicHitModel { MessageServerID = "MSGSVR1", EnableNcicHit = "Y", FullName = "Y", LvNcicHits = new ListView() };
                model.LvNcicHits.Items.Add(new ListViewItem(new[] { "WANTED", "Wanted person" }) { Checked = true });
                model.LvNcicHits.Items.Add(new ListViewItem(new[] { "STOLEN", "Stolen vehicle" }));
                Assert.True(service.SaveRecord(model));

                NcicHitModel loaded = service.LoadRecord("MSGSVR1");
                Assert.Equal(2, loaded.LvNcicHits.Items.Count);
                Assert.Equal("WANTED", loaded.LvNcicHits.Items[0].Text);
                Assert.Equal("Wanted person", loaded.LvNcicHits.Items[0].SubItems[1].Text);
                Assert.True(loaded.LvNcicHits.Items[0].Checked);
                Assert.False(loaded.LvNcicHits.Items[1].Checked);
                Assert.Equal("Y", loaded.EnableNcicHit.Trim());
                Assert.Equal("N", loaded.Sex.Trim());
                Assert.False(loaded.DefaultsUsed);

                Assert.True(service.DeleteRecord("MSGSVR1", 2));
                Assert.True(service.LoadRecord("MSGSVR1").DefaultsUsed);
            }
        }

        [Fact]
        public void InterfaceSettingsClaimTheFirstFreeModuleSlot()
        {
            using (var sample = new Sample())
            {
                // As ZalveroSwitchManager reads them; the sample's workstation has one state interface slot (NumStateIntMod=1).
                var utils = new Utils(new EventBoard(), sample.Folder);
                // Its own registration number (DEPART) names its own slots, apart from those other hosts in this process hold.
                utils.QuasaLin.Depart.ZALVERORegString = Guid.NewGuid().ToString("N").PadLeft(61);
                utils.QuasaLin.SaveDepartFile();
                var first = new ZalveroInterfaceSettings(utils, new EventBoard());
                Assert.Equal(1, first.GetInterfaceSettings(WorkStationType.Interface).ModuleID);
                // While the first holds it, none is left.
                Assert.Equal(0, new ZalveroInterfaceSettings(utils, new EventBoard()).GetInterfaceSettings(WorkStationType.Interface).ModuleID);
                GC.KeepAlive(first);
            }
        }

        [Fact]
        public void SupportedMessagesOfAServerWithNoneStoredDefaultToItsSystemsRange()
        {
            using (var sample = new Sample())
            {
                var eventBoard = new EventBoard();
                var service = new SupportedMessagesService(new Utils(eventBoard, sample.Folder), eventBoard);

                SupportedMessagesModel model = service.LoadRecord("MSGSVR1", "1", "RMS");
                Assert.True(model.Agencies.Items.Count > 1);
                Assert.True(model.Agencies.Items[0].Checked);
                Assert.Equal("3000", model.Agencies.Items[0].SubItems[1].Text);
                Assert.False(model.Agencies.Items[1].Checked);

                model.Agencies.Items[1].Checked = true;
                Assert.True(service.SaveRecord(model));
                SupportedMessagesModel saved = service.LoadRecord("MSGSVR1", "1", "RMS");
                Assert.Equal(2, saved.Agencies.Items.Count);
                Assert.Equal(model.Agencies.Items[1].SubItems[1].Text, saved.Agencies.Items[1].SubItems[1].Text);
            }
        }
    }
}
