using System.Reflection;

// RCMConsole reports the file version to the interface poller (InterfaceVersion).
[assembly: AssemblyTitle("RemoteConnectionManager")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
