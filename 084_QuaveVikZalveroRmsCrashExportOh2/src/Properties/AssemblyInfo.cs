using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Rms.Crash.Export.Oh2")]
[assembly: AssemblyDescription("Ohio crash export")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Rms.Crash.Export.Oh2")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
