using System.Runtime.CompilerServices;

// The connector creates the query progress reporters (NcicQueryProgress) that it hands to the delegate.
[assembly: InternalsVisibleTo("Melvato.Connector")]
