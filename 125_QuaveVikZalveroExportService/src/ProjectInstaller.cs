using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using System.ServiceProcess;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.WindowsServices.Objects;

namespace QuaveVik.Zalvero.Export.Service
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        #region Constructor.

        public ProjectInstaller()
        {
            InitializeComponent();

            // This replaces the designer's description with the same text.
            this.ExportServiceInstaller.Description = string.Format("Exports data from {0}.", "ZALVERO");
        }

        #endregion Constructor

        /// <summary>
        /// Called as Install just starts, allows for checks on parameters, and
        /// setting them.
        /// </summary>
        /// <param name="stateSaver"></param>
        public override void Install(IDictionary stateSaver)
        {
            CustomParameters installerCustomParameters
                = new CustomParameters(this.Context);

            // Both username and password must be non-empty. With only one given, the service runs
            // as LocalSystem.
            if (!string.IsNullOrEmpty(installerCustomParameters.Username)    //  Credentials provided
                && !string.IsNullOrEmpty(installerCustomParameters.Password))
            {
                // Run as a different user (ie, access file shares).
                this.ExportServiceProcessInstaller.Account = ServiceAccount.User;

                this.ExportServiceProcessInstaller.Username = installerCustomParameters.Username;
                this.ExportServiceProcessInstaller.Password = installerCustomParameters.Password;
            }
            else
            {
                // Run as the Local System account.
                this.ExportServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
            }

            // The account must be set before base.Install, which registers the service with it.
            base.Install(stateSaver);
        }
    }
}
