using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace TraCS_Data_Share.My
{
	// The VB application framework start: frmContainer is the startup form.
	internal sealed class MyApplication : WindowsFormsApplicationBase
	{
		[STAThread]
		internal static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmContainer());
		}
	}

	internal static class MyProject
	{
		internal static readonly MyApplication Application = new MyApplication();
	}

	// My.Settings: the application settings of the .exe.config (App.config), and the user settings that the
	// configuration pane saves (the .exe.config lists none: their defaults are these).
	internal sealed class MySettings : ApplicationSettingsBase
	{
		internal static readonly MySettings Default = (MySettings)Synchronized(new MySettings());

		[ApplicationScopedSetting, DefaultSettingValue("")]
		public string RMSPath { get { return (string)this["RMSPath"]; } set { this["RMSPath"] = value; } }

		[UserScopedSetting, DefaultSettingValue(@"..\net48\TraCS\Source")]
		public string SourcePath { get { return (string)this["SourcePath"]; } set { this["SourcePath"] = value; } }

		[UserScopedSetting, DefaultSettingValue(@"..\net48\TraCS\Destination")]
		public string DestinationPath { get { return (string)this["DestinationPath"]; } set { this["DestinationPath"] = value; } }

		[ApplicationScopedSetting, DefaultSettingValue("")]
		public string ZALVEROGenericSource { get { return (string)this["ZALVEROGenericSource"]; } set { this["ZALVEROGenericSource"] = value; } }

		[ApplicationScopedSetting, DefaultSettingValue("")]
		public string XMLRulesSource { get { return (string)this["XMLRulesSource"]; } set { this["XMLRulesSource"] = value; } }

		[ApplicationScopedSetting, DefaultSettingValue("")]
		public string XSLTRulesSource { get { return (string)this["XSLTRulesSource"]; } set { this["XSLTRulesSource"] = value; } }

		[ApplicationScopedSetting, DefaultSettingValue("10")]
		public int SemaphorePoolMax { get { return (int)this["SemaphorePoolMax"]; } set { this["SemaphorePoolMax"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool UseAutoUpload { get { return (bool)this["UseAutoUpload"]; } set { this["UseAutoUpload"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool DisplayActivityMessages { get { return (bool)this["DisplayActivityMessages"]; } set { this["DisplayActivityMessages"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SaveToLogFile { get { return (bool)this["SaveToLogFile"]; } set { this["SaveToLogFile"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool DeleteFiles { get { return (bool)this["DeleteFiles"]; } set { this["DeleteFiles"] = value; } }
	}

	internal static class MySettingsProperty
	{
		internal static MySettings Settings { get { return MySettings.Default; } }
	}
}
