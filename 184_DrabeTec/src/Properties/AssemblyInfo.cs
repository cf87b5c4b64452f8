using System.Reflection;

[assembly: AssemblyTitle("DrabeTec")]
[assembly: AssemblyProduct("DrabeTec")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
