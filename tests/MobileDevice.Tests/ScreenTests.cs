using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace MobileDevice.Tests
{
    /// <summary>123's supported device IDs screen on the sample: a device entered on the screen is saved to MDEVICE and read
    /// back. The screen's list load runs the MobileDevice licence count first (LicenseManager, which needs the program's entry
    /// assembly), so this runs from just behind that check: the count stays at its default, none.</summary>
    public class ScreenTests
    {
        [Fact]
        public void SupportedDeviceIDSavedAndReadBack()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<MDevice, MDeviceDALC>("MDEVICE", "LicenseType+SystemCode+SerialNum+DeviceID", "ActiveYN+LicenseType+SystemCode+SerialNum+DeviceID", "DeviceID");
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var view = new SupportedDeviceIDsView(utils, board);

                // Add is let through while no active device exceeds the count; Save writes the entry.
                Control<TextBox>(view, "textBoxHitIdentifier").Text = "MOBILE-UNIT-0001";
                Control<TextBox>(view, "textBoxDescription").Text = "UNIT 12 LAPTOP";
                Control<CheckBox>(view, "cbActiveYN").Checked = true;
                Click(view, "buttonAddIdentifier_Click");
                Click(view, "buttonSaveIdentifier_Click");

                var saved = new SupportedDeviceIDsService(utils, board).LoadRecord("MOBILE-UNIT-0001");
                Assert.Equal(new[] { "MOBILE-UNIT-0001", "UNIT 12 LAPTOP", "Y" }, new[] { saved.DeviceID.Trim(), saved.DeviceIDDesc.Trim(), saved.ActiveYN });
            }
        }

        /// <summary>Delete with no row selected deletes nothing: the device last opened for edit stays in MDEVICE.</summary>
        [Fact]
        public void DeleteWithNoRowSelectedKeepsTheSavedDevice()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<MDevice, MDeviceDALC>("MDEVICE", "LicenseType+SystemCode+SerialNum+DeviceID", "ActiveYN+LicenseType+SystemCode+SerialNum+DeviceID", "DeviceID");
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var view = new SupportedDeviceIDsView(utils, board);
                Control<TextBox>(view, "textBoxHitIdentifier").Text = "MOBILE-UNIT-0001";
                Click(view, "buttonAddIdentifier_Click");
                Click(view, "buttonSaveIdentifier_Click");
                // Edit opened on the saved device's row (as the list load shows it; Mono selects only in a list with a handle)
                // and closed again, then the row unselected.
                ListView list = Control<ListView>(view, "listViewIdentifier");
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                ListViewItem row = list.Items.Add(new ListViewItem(new[] { "MOBILE-UNIT-0001", "", "N" }));
                row.Selected = true;
                Click(view, "buttonEditIdentifier_Click");
                Click(view, "buttonEditIdentifier_Click");
                row.Selected = false;
                Click(view, "buttonDeleteIdentifier_Click");

                Assert.Equal("MOBILE-UNIT-0001", new SupportedDeviceIDsService(utils, board).LoadRecord("MOBILE-UNIT-0001").DeviceID?.Trim());
            }
        }

        /// <summary>The supported messages screen's checked rows (Supported, Message, Msg Index) saved under its
        /// server and module, and shown checked when the screen opens again; unchecked rows are not kept.</summary>
        [Fact]
        public void SupportedMessagesSavedAndReadBack()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var settings = new ZalveroInterfaceSettingsStruct { MsgIntWKSServerID = "MDISRV", ModuleID = 1 };
                ListView rows = Control<ListView>(new SupportedMessagesView(utils, board, settings), "listViewMessages");
                foreach (ListViewItem row in rows.Items) row.Checked = false;
                rows.Items.Add(new ListViewItem(new[] { "N", "Chat Message", "2006" }) { Checked = true });
                var model = new SupportedMessagesModel { MessageServerID = "MDISRV", ModuleID = "1", UseSystem = utils.GetSystem(), Agencies = rows };
                Assert.True(new SupportedMessagesService(utils, board).SaveRecord(model));

                ListView back = Control<ListView>(new SupportedMessagesView(utils, board, settings), "listViewMessages");
                Assert.Equal("Y Chat Message 2006 True", Assert.Single(back.Items.Cast<ListViewItem>().Select(r => string.Join(" ", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)) + " " + r.Checked)));
            }
        }

        /// <summary>The supported agencies' checked rows saved under system MDI, group MSGIAGY, read back by the service;
        /// with none checked the save answers false and clears the setting.</summary>
        [Fact]
        public void SupportedAgenciesSavedAndReadBack()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var service = new SupportedAgenciesService(utils, board);
                var rows = new ListView();
                rows.Items.Add(new ListViewItem(new[] { "MA0010000", "01", "P" }) { Checked = true });
                rows.Items.Add(new ListViewItem(new[] { "MA0020000", "02", "F" }));
                var model = new SupportedAgenciesModel { MessageServerID = "MDISRV", ModuleID = "1", UseSystem = utils.GetSystem(), Agencies = rows };
                Assert.True(service.SaveRecord(model));

                var list = new JalvoLix.DOList();
                list.Columns.QuickColumns(3);
                list.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, service.LoadRecord("MDISRV", "1", utils.GetSystem()));
                Assert.Equal(1, list.ListItems.Count);
                Assert.Equal(new[] { "MA0010000", "01", "P" }, new[] { list.ListItems[1].get_SubItem(1), list.ListItems[1].get_SubItem(2), list.ListItems[1].get_SubItem(3) });

                rows.Items[0].Checked = false;
                Assert.False(service.SaveRecord(model));
                Assert.Equal("", service.LoadRecord("MDISRV", "1", utils.GetSystem()).Trim());
            }
        }

        private static T Control<T>(object view, string name)
        {
            return (T)view.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        private static void Click(object view, string handler)
        {
            view.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, System.EventArgs.Empty });
        }
    }
}
