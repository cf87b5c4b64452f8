using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Rms.Crash.Export.Ct")]
[assembly: AssemblyDescription("Connecticut crash export")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Rms.Crash.Export.Ct")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
