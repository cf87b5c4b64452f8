using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.ServiceProcess;

using QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.Properties;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service
{
    /// <summary>
    /// ProjectInstaller class.
    /// </summary>
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ProjectInstaller class.
        /// </summary>
        public ProjectInstaller()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Performs the service installation. Overrides the base class implementation.
        /// </summary>
        /// <param name="stateSaver">List of arguments passed to the installer class.</param>
        public override void Install(IDictionary stateSaver)
        {
            QuaveVik.Zalvero.WindowsServices.Objects.CustomParameters customParameters;

            using (Configuration.ConfigurationSettings configurationSettings = new Configuration.ConfigurationSettings())
            {
                // Both TargetDir and SystemPath must be supplied by the installer. A missing key
                // yields null, and ToString then throws.
                configurationSettings.ConfigurationFile = Path.Combine(
                    Context.Parameters["TargetDir"].ToString(),
                    Settings.Default.ConfigFileName);

                string basePath = Context.Parameters["SystemPath"].ToString();
                // An empty SystemPath keeps the RmsPath already in the file. A supplied path is
                // stored upper-cased.
                if (!string.IsNullOrEmpty(basePath))
                {
                    configurationSettings.RmsPath = basePath.ToUpper();
                }
                configurationSettings.SaveConfiguration();
            }

            customParameters = new QuaveVik.Zalvero.WindowsServices.Objects.CustomParameters(Context);
            // A user account is used only when both username and password are non-empty. Otherwise
            // the service runs as LocalSystem.
            if (!string.IsNullOrEmpty(customParameters.Username) &&
                !string.IsNullOrEmpty(customParameters.Password))
            {
                this.ServiceManagerProcessInstaller.Account = ServiceAccount.User;
                this.ServiceManagerProcessInstaller.Username = customParameters.Username;
                this.ServiceManagerProcessInstaller.Password = customParameters.Password;
            }
            else
            {
                this.ServiceManagerProcessInstaller.Account = ServiceAccount.LocalSystem;
            }

            // The account must be set before base.Install, which registers the service with it.
            base.Install(stateSaver);
        }
        #endregion

        #region Overridden Base Methods
        /// <summary>
        /// Releases the unmanaged resources used by the Component and optionally releases 
        ///the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        ///false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
