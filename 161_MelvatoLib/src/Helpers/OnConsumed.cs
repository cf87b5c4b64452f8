/*
 * Callback reporting an identifier, the bytes consumed and an optional total length.
 */
namespace Melvato.Lib.Helpers
{
    public delegate void OnConsumed<in TIdentifier>(TIdentifier identifier, long bytesConsumed, long? length);
}
