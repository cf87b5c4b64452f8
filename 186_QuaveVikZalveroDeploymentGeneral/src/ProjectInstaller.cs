using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
