using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace JalraNia.My
{
    // The VB application framework start: the default instance of frmContainer is the startup form
    // (the XML conversion writes to it through MyProject.Forms.frmContainer).
    internal sealed class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        internal static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(MyProject.Forms.frmContainer);
        }
    }

    internal static class MyProject
    {
        internal static readonly MyApplication Application = new MyApplication();
        internal static readonly MyForms Forms = new MyForms();

        internal sealed class MyForms
        {
            private frmContainer m_frmContainer;

            public frmContainer frmContainer
            {
                get
                {
                    if (m_frmContainer == null || m_frmContainer.IsDisposed)
                        m_frmContainer = new frmContainer();
                    return m_frmContainer;
                }
            }
        }
    }

    // My.Settings: the application settings of the .exe.config (App.config), and the web service address that
    // the configuration pane saves (a user setting, which the .exe.config does not list: its default is this one).
    internal sealed class MySettings : ApplicationSettingsBase
    {
        internal static readonly MySettings Default = (MySettings)Synchronized(new MySettings());

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string RMSPath { get { return (string)this["RMSPath"]; } set { this["RMSPath"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string ExportPath { get { return (string)this["ExportPath"]; } set { this["ExportPath"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string ZALVEROGenericSource { get { return (string)this["ZALVEROGenericSource"]; } set { this["ZALVEROGenericSource"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string DestinationPath { get { return (string)this["DestinationPath"]; } set { this["DestinationPath"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string XMLRulesSource { get { return (string)this["XMLRulesSource"]; } set { this["XMLRulesSource"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string XSLTRulesSource { get { return (string)this["XSLTRulesSource"]; } set { this["XSLTRulesSource"] = value; } }

        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:6060/ZENRETORWebService/services/CHSBSWISSService")]
        public string WebServiceURL { get { return (string)this["WebServiceURL"]; } set { this["WebServiceURL"] = value; } }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings { get { return MySettings.Default; } }
    }
}

namespace JalraNia.My.Resources
{
    internal static class Resources
    {
        // Blank placeholder for the processing animation.
        internal static Bitmap globeGIFanime { get { return new Bitmap(1, 1); } }
    }
}
