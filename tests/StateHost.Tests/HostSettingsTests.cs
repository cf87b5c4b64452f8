using System.Windows.Forms;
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
