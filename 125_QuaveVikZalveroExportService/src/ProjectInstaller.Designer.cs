namespace QuaveVik.Zalvero.Export.Service
{
    partial class ProjectInstaller
    {
        private System.ComponentModel.IContainer components = null;

        private System.ServiceProcess.ServiceProcessInstaller ExportServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller ExportServiceInstaller;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ExportServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.ExportServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            //
            // ExportServiceProcessInstaller
            //
            this.ExportServiceProcessInstaller.Password = null;
            this.ExportServiceProcessInstaller.Username = null;
            //
            // ExportServiceInstaller
            //
            this.ExportServiceInstaller.DelayedAutoStart = true;
            this.ExportServiceInstaller.Description = "Exports data from ZALVERO.";
            this.ExportServiceInstaller.DisplayName = "QuaveVik Export Service";
            this.ExportServiceInstaller.ServiceName = "AlmeNia";
            this.ExportServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            //
            // ProjectInstaller
            //
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
                this.ExportServiceProcessInstaller,
                this.ExportServiceInstaller});
        }

        #endregion
    }
}
