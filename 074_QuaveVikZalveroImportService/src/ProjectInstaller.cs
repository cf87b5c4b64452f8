using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace QuaveVik.Zalvero.Import.Service
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller ImportServiceProcessInstaller = new ServiceProcessInstaller();
        private ServiceInstaller ImportServiceInstaller = new ServiceInstaller();

        public ProjectInstaller()
        {
            // Configuration restarts the service by the executable's name.
            this.ImportServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.ImportServiceInstaller.Description = string.Format("Imports data into {0}.", "ZALVERO");
            this.ImportServiceInstaller.DisplayName = "QuaveVik Import Service";
            this.ImportServiceInstaller.ServiceName = "QuaveVik.Zalvero.Import.Service";
            this.ImportServiceInstaller.StartType = ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] { this.ImportServiceProcessInstaller, this.ImportServiceInstaller });
        }
    }
}
