using System.Reflection;

// The licence check (LicenseManager.ValidateLicense) reads the file version of the program's entry assembly.
[assembly: AssemblyTitle("QuaveVik.Zalvero.MobileDevice.InterfaceHost")]
[assembly: AssemblyFileVersion("1.0.0.0")]
