using System.Runtime.CompilerServices;

// The CADfusion API is built on this SDK and sets its messages' internal members.
[assembly: InternalsVisibleTo("BELVANIX.CADfusion.API")]
