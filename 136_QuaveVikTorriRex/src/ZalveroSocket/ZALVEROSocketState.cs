/*
 * Lists ten states a ZALVERO socket can be in, implicitly numbered from 0 in declaration order.
 */
namespace QuaveVik.TorriRex.ZalveroSocket
{
     public enum ZALVEROSocketState
     {
        Closed,
        Closing,
        Connected,
        Connecting,
        ConnectionPending,
        Error,
        HostResolved,
        Listening,
        Open,
        ResolvingHost
    }
}
