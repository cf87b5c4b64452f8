using System.Reflection;

// MainWindowView reads the product and file version (the interface poller's InterfaceVersion).
[assembly: AssemblyTitle("MelmeDor Server")]
[assembly: AssemblyProduct("MelmeDor Server")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
