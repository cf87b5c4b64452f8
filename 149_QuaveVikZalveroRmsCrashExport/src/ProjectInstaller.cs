/*
 * Registers the crash export service with Windows when the .NET installer tooling runs, which
 * finds the class through RunInstaller(true). The designer sets up one process installer and one
 * service installer with delayed automatic start. The constructor then replaces the designer's
 * description. Install picks the account the service runs under before the base class performs the
 * registration.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

using QuaveVik.Zalvero.WindowsServices.Objects;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
  [RunInstaller(true)]
  public class ProjectInstaller : Installer
  {
    public ProjectInstaller()
    {
      this.InitializeComponent();
      CrashExportServiceInstaller.Description = string.Format("Exports crash data from {0}.", "ZALVERO");
    }

    #region Installer Overrides

    /// <summary>
    /// do install
    /// </summary>
    /// <param name="stateSaver"></param>
    public override void Install(IDictionary stateSaver)
    {
      CustomParameters parms = new CustomParameters(this.Context);

      // Both values must be non-empty to run under that user; if either is missing, the service
      // falls back to LocalSystem.
      if (!string.IsNullOrEmpty(parms.Username) && !string.IsNullOrEmpty(parms.Password))
      {
        this.CrashExportServiceProcessInstaller.Account = ServiceAccount.User;
        this.CrashExportServiceProcessInstaller.Username = parms.Username;
        this.CrashExportServiceProcessInstaller.Password = parms.Password;
      }
      else
      {
        this.CrashExportServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
      }

      // The account must be set before this call, because the base install runs the child
      // installers that register the service.
      base.Install(stateSaver);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if ((disposing && components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;
    private System.ServiceProcess.ServiceProcessInstaller CrashExportServiceProcessInstaller;
    private System.ServiceProcess.ServiceInstaller CrashExportServiceInstaller;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.CrashExportServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
      this.CrashExportServiceInstaller = new System.ServiceProcess.ServiceInstaller();
      // 
      // CrashExportServiceProcessInstaller
      // 
      this.CrashExportServiceProcessInstaller.Password = null;
      this.CrashExportServiceProcessInstaller.Username = null;
      // 
      // CrashExportServiceInstaller
      // 
      this.CrashExportServiceInstaller.DelayedAutoStart = true;
      this.CrashExportServiceInstaller.Description = "Exports crash data from Perform.";
      this.CrashExportServiceInstaller.DisplayName = "QuaveVik Crash Export Service";
      this.CrashExportServiceInstaller.ServiceName = "CalviZo";
      this.CrashExportServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
      // 
      // ProjectInstaller
      // 
      this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.CrashExportServiceProcessInstaller,
            this.CrashExportServiceInstaller});

    }

    #endregion

  }
}
