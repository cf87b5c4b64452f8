namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service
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
            this.ServiceManagerProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.ServiceManagerInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // ServiceManagerProcessInstaller
            // 
            this.ServiceManagerProcessInstaller.Password = null;
            this.ServiceManagerProcessInstaller.Username = null;
            // 
            // ServiceManagerInstaller
            // 
            this.ServiceManagerInstaller.DelayedAutoStart = true;
            this.ServiceManagerInstaller.Description = "Manages the automatic installation of Windows services.";
            this.ServiceManagerInstaller.DisplayName = "QuaveVik Service Manager";
            this.ServiceManagerInstaller.ServiceName = "QuaveVikServiceManager";
            this.ServiceManagerInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ServiceManagerProcessInstaller,
            this.ServiceManagerInstaller});

        }

        #endregion

        internal System.ServiceProcess.ServiceProcessInstaller ServiceManagerProcessInstaller;
        internal System.ServiceProcess.ServiceInstaller ServiceManagerInstaller;
    }
}
