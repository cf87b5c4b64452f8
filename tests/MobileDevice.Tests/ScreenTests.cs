using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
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
