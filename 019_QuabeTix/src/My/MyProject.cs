using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace QuabeTix.My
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

	// My.Settings: the keys that the code reads, the user settings that the configuration pane saves (the .exe.config
	// lists none: their defaults are these) and the application settings of the .exe.config (App.config), whose values
	// are the defaults here.
	internal sealed class MySettings : ApplicationSettingsBase
	{
		internal static readonly MySettings Default = (MySettings)Synchronized(new MySettings());

		[UserScopedSetting, DefaultSettingValue(@"True")]
		public bool UseAutoUpload { get { return (bool)this["UseAutoUpload"]; } set { this["UseAutoUpload"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"True")]
		public bool DisplayActivityMessages { get { return (bool)this["DisplayActivityMessages"]; } set { this["DisplayActivityMessages"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"False")]
		public bool SaveToLogFile { get { return (bool)this["SaveToLogFile"]; } set { this["SaveToLogFile"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"False")]
		public bool DeleteFiles { get { return (bool)this["DeleteFiles"]; } set { this["DeleteFiles"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"..\net48\QuabeTix\Source")]
		public string SourcePath { get { return (string)this["SourcePath"]; } set { this["SourcePath"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"..\net48\QuabeTix\Destination")]
		public string DestinationPath { get { return (string)this["DestinationPath"]; } set { this["DestinationPath"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"")]
		public string Username { get { return (string)this["Username"]; } set { this["Username"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"")]
		public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"")]
		public string AgencyORI { get { return (string)this["AgencyORI"]; } set { this["AgencyORI"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"False")]
		public bool EnableFTP { get { return (bool)this["EnableFTP"]; } set { this["EnableFTP"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"")]
		public string FTPDestinationAddress { get { return (string)this["FTPDestinationAddress"]; } set { this["FTPDestinationAddress"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"False")]
		public bool EnableGZip { get { return (bool)this["EnableGZip"]; } set { this["EnableGZip"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"1048576")]
		public long GZipMaximumFileSize { get { return (long)this["GZipMaximumFileSize"]; } set { this["GZipMaximumFileSize"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Upload.asmx")]
		public string UploadWebServiceURL { get { return (string)this["UploadWebServiceURL"]; } set { this["UploadWebServiceURL"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Administrative.asmx")]
		public string AdminWebServiceURL { get { return (string)this["AdminWebServiceURL"]; } set { this["AdminWebServiceURL"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Search.asmx")]
		public string SearchWebServiceURL { get { return (string)this["SearchWebServiceURL"]; } set { this["SearchWebServiceURL"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Detail.asmx")]
		public string DetailWebServiceURL { get { return (string)this["DetailWebServiceURL"]; } set { this["DetailWebServiceURL"] = value; } }
		[UserScopedSetting, DefaultSettingValue(@"")]
		public string LastUploadedFile { get { return (string)this["LastUploadedFile"]; } set { this["LastUploadedFile"] = value; } }

		[ApplicationScopedSetting, DefaultSettingValue(@"QuabeTix")]
		public string ApplicationTitle { get { return (string)this["ApplicationTitle"]; } set { this["ApplicationTitle"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"..\..\..\..\sample\COMMON\")]
		public string CMNPath { get { return (string)this["CMNPath"]; } set { this["CMNPath"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"..\..\..\..\sample\COMMON\DATA\")]
		public string CMNDataPath { get { return (string)this["CMNDataPath"]; } set { this["CMNDataPath"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"")]
		public string ConnectionString { get { return (string)this["ConnectionString"]; } set { this["ConnectionString"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"10")]
		public int SemaphorePoolMax { get { return (int)this["SemaphorePoolMax"]; } set { this["SemaphorePoolMax"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"")]
		public string XMLRulesSource { get { return (string)this["XMLRulesSource"]; } set { this["XMLRulesSource"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"")]
		public string ZALVEROGenericSource { get { return (string)this["ZALVEROGenericSource"]; } set { this["ZALVEROGenericSource"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"")]
		public string XSLTRulesSource { get { return (string)this["XSLTRulesSource"]; } set { this["XSLTRulesSource"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Upload.asmx")]
		public string QuabeTix_UploadService_Upload { get { return (string)this["QuabeTix_UploadService_Upload"]; } set { this["QuabeTix_UploadService_Upload"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Administrative.asmx")]
		public string QuabeTix_AdministrativeService_Administrative { get { return (string)this["QuabeTix_AdministrativeService_Administrative"]; } set { this["QuabeTix_AdministrativeService_Administrative"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Search.asmx")]
		public string QuabeTix_SearchService_Search { get { return (string)this["QuabeTix_SearchService_Search"]; } set { this["QuabeTix_SearchService_Search"] = value; } }
		[ApplicationScopedSetting, DefaultSettingValue(@"http://127.0.0.1:8799/Detail.asmx")]
		public string QuabeTix_DetailService_Detail { get { return (string)this["QuabeTix_DetailService_Detail"]; } set { this["QuabeTix_DetailService_Detail"] = value; } }
	}

	internal static class MySettingsProperty
	{
		internal static MySettings Settings { get { return MySettings.Default; } }
	}
}

namespace QuabeTix.My.Resources
{
	// My.Resources: the animation shown while a file converts (no image ships: a blank placeholder).
	internal static class Resources
	{
		internal static Bitmap globeGIFanime { get { return new Bitmap(216, 49); } }
	}
}
