using System.Reflection;

[assembly: AssemblyTitle("InterfaceMonitor")]
[assembly: AssemblyProduct("InterfaceMonitor")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
