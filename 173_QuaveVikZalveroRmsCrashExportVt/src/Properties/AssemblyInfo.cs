using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Rms.Crash.Export.Vt")]
[assembly: AssemblyDescription("Vermont crash export")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Rms.Crash.Export.Vt")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
