using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.WindowsServices.ServiceManager.Service")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.WindowsServices.ServiceManager.Service")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
