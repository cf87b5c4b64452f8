using System.Reflection;

[assembly: AssemblyTitle("QuaveVik.Zalvero.Rms.Crash.Export.Nh")]
[assembly: AssemblyDescription("New Hampshire J1 crash export")]
[assembly: AssemblyProduct("QuaveVik.Zalvero.Rms.Crash.Export.Nh")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
