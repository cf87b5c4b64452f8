using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Import.Peldevex.Plugin")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Import.Peldevex.Plugin")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
