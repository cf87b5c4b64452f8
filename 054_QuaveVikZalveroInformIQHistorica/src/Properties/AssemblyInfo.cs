using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.InformIQ.Historical")]
[assembly: AssemblyProduct("InformIQ Historical")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
