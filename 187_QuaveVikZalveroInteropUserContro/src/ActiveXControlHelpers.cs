using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.InteropUserControlLibrary
{
	/// <summary>
	/// Helpers the COM-visible toolbar calls: OLE_COLOR conversion, focus and validation wiring for
	/// the VB6 host, and locking the strip while a button's events run in the host.
	/// </summary>
	[ComVisible(false)]
	internal static class ActiveXControlHelpers
	{
		internal static Color GetColorFromOleColor(int oleColor)
		{
			return ColorTranslator.FromOle(oleColor);
		}

		internal static int GetOleColorFromColor(Color color)
		{
			return ColorTranslator.ToOle(color);
		}

		/// <summary>
		/// Hooks the handler to the LostFocus of the control and of every control inside it.
		/// </summary>
		internal static void WireUpHandlers(Control ctl, EventHandler validationHandler)
		{
			if (ctl == null) return;
			ctl.LostFocus += validationHandler;
			foreach (Control child in ctl.Controls)
			{
				WireUpHandlers(child, validationHandler);
			}
		}

		/// <summary>
		/// Focus has left the control for the host: the next entry starts from no active child.
		/// </summary>
		internal static void HandleFocus(UserControl f)
		{
			if (!f.ContainsFocus) f.ActiveControl = null;
		}

		/// <summary>
		/// The strip that holds the clicked button takes no further clicks until the host has
		/// handled this one.
		/// </summary>
		internal static void DisableToolStrip(ToolStripButton button)
		{
			if (button.Owner != null) button.Owner.Enabled = false;
		}

		internal static void EnableToolStrip(ToolStripButton button)
		{
			if (button.Owner != null) button.Owner.Enabled = true;
		}
	}
}
