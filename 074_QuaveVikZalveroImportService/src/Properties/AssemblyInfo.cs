using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Import.Service")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Import.Service")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
