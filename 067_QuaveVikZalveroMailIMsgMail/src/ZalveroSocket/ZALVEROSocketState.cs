namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Specifies the ZALVERO socket state.
    /// </summary>
    public enum ZALVEROSocketState
    {
        /// <summary>
        /// The ZALVERO socket is closed.
        /// </summary>
        Closed,

        /// <summary>
        /// The ZALVERO socket is closing.
        /// </summary>
        Closing,

        /// <summary>
        /// The ZALVERO socket is on a connected state.
        /// </summary>
        Connected,
        /// <summary>
        /// The ZALVERO socket is going to make a connection attemp. This is an intermediate state.
        /// </summary>
        Connecting,

        /// <summary>
        /// The ZALVERO socket is pending for client connection. This state applys only for local listen socket.
        /// </summary>
        ConnectionPending,

        /// <summary>
        /// The ZALVERO socket encountered an error.
        /// </summary>
        Error,

        /// <summary>
        /// The ZALVERO socket host name have been resolved. This is an intermediate state.
        /// </summary>
        HostResolved,

        /// <summary>
        /// The ZALVERO socket is listening.
        /// </summary>
        Listening,

        /// <summary>
        /// The ZALVERO socket is open.
        /// </summary>
        Open,

        /// <summary>
        /// The ZALVERO socket is restoring host name resolution. This is an intermediate state.
        /// </summary>
        ResolvingHost

    }
}
