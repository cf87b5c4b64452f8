namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    partial class ProjectInstaller
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.generalServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.generalServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // generalServiceProcessInstaller
            // 
            this.generalServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.generalServiceProcessInstaller.Password = null;
            this.generalServiceProcessInstaller.Username = null;
            // 
            // generalServiceInstaller
            // 
            this.generalServiceInstaller.ServiceName = "Zalvero Solutions General Service";
            this.generalServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.generalServiceProcessInstaller,
            this.generalServiceInstaller});

        }

        #endregion
        private System.ServiceProcess.ServiceProcessInstaller generalServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller generalServiceInstaller;
    }
}
