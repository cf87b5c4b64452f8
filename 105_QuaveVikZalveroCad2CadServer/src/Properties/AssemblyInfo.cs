using System.Reflection;

// MainWindowView reads the product and file version (the interface poller's InterfaceVersion).
[assembly: AssemblyTitle("Cad2Cad Server")]
[assembly: AssemblyProduct("Cad2Cad Server")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
