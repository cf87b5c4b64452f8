using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Import.NorbeTec.Plugin")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Import.NorbeTec.Plugin")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
