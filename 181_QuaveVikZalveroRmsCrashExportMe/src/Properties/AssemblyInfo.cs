using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Rms.Crash.Export.Me")]
[assembly: AssemblyDescription("Maine crash export")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Rms.Crash.Export.Me")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
