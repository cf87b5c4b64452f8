using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 108's supported agencies page: Save writes the checked agencies (SETTINGS MDI/MSGIAGY of the message
    // server and module), and the page opened again lists them.
    public class SupportedAgenciesTests
    {
        static SupportedAgenciesView Open(Sample sample)
        {
            var board = new EventBoard();
            return new SupportedAgenciesView(new Utils(board, sample.Folder), board, new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" });
        }

        [Fact]
        public void CheckedAgenciesAreSavedAndReadBackByThePage()
        {
            using (var sample = new Sample())
            {
                using (var view = Open(sample))
                {
                    view.Agencies = new ListView { Items = { new ListViewItem(new[] { "NJ0010000", "PD", "P" }) { Checked = true }, new ListViewItem(new[] { "NJ0020000", "FD", "F" }) } };
                    typeof(SupportedAgenciesView).GetMethod("buttonSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                    Assert.False(view.IsDirty);
                }
                using (var view = Open(sample))
                {
                    var rows = view.Agencies.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.Checked);
                    Assert.Equal(new[] { "NJ0010000|PD|P|True" }, rows.ToArray());
                }
            }
        }
    }
}
