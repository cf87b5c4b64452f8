// Stand-in for MorseL.Client: the connector (179) adds its gzip middleware only for MorseL.Client 2.2.6 or later.
[assembly: System.Reflection.AssemblyVersion("2.2.6.0")]
