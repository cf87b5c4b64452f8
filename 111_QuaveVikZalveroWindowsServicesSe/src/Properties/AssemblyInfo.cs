using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
