using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace QuaveVik.Zalvero.InteropUserControlLibrary
{
	/// <summary>
	/// Writes the keys that make a COM-visible user control an ActiveX control that VB6 can put in
	/// its toolbox and on a form: HKCR\CLSID\{ClassId}\Control, MiscStatus, ToolboxBitmap32,
	/// TypeLib and Version. regasm writes the rest of the CLSID key and calls these through the
	/// control's ComRegisterFunction and ComUnregisterFunction.
	/// </summary>
	[ComVisible(false)]
	internal static class ComRegistration
	{
		// OLEMISC_RECOMPOSEONRESIZE | INSIDEOUT | ACTIVATEWHENVISIBLE | SETCLIENTSITEFIRST
		private const int MiscStatusValue = 1 + 128 + 256 + 131072;

		internal static void RegisterControl(Type t)
		{
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + t.GUID.ToString("B")))
			{
				key.CreateSubKey("Control").Close();
				using (RegistryKey sub = key.CreateSubKey("MiscStatus"))
				{
					sub.SetValue("", MiscStatusValue.ToString());
				}
				using (RegistryKey sub = key.CreateSubKey("ToolboxBitmap32"))
				{
					sub.SetValue("", t.Assembly.Location + ", 101");
				}
				try
				{
					Guid libId = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					using (RegistryKey sub = key.CreateSubKey("TypeLib"))
					{
						sub.SetValue("", libId.ToString("B"));
					}
				}
				catch (NotImplementedException)
				{
					// Mono cannot name the type library; there is no regasm type library there either.
				}
				using (RegistryKey sub = key.CreateSubKey("Version"))
				{
					Version version = t.Assembly.GetName().Version;
					sub.SetValue("", version.Major + "." + version.Minor);
				}
			}
		}

		internal static void UnregisterControl(Type t)
		{
			Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + t.GUID.ToString("B"), false);
		}
	}
}
