using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Enums
{
    /// <summary>
    /// Reasons for the session terminating or shutting down.
    /// </summary>
    public enum enmSessionShutdownReason
    {
        /// <summary>
        /// There are no explicit values, so MaxSessions is 0 and is the default, not Unknown.
        /// Inserting a member renumbers every later one.
        /// </summary>
        MaxSessions,
        IdleTimeOut,
        SessionHung,
        ConnectionError,
        RemoteHostDisconnected,
        StateServerChanged,
        ZALVERORequest,
        UserRequest,
        Other,
        Unknown
    };

    /// <summary>
    /// Data for session shutdown event.
    /// </summary>
    public class SessionShutdownEventArgs : EventArgs
    {
        #region Fields (2) 

        /// <summary>
        /// This is set only by the constructors and exposed read-only, so the args cannot change
        /// after creation.
        /// </summary>
        private string data;

        private enmSessionShutdownReason shutdownReason;

        #endregion Fields 

       
        #region Properties (2) 

       /// <summary>
        /// Gets data for event.
        /// </summary>
        public string Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Cause of shutdown.
        /// </summary>
        public enmSessionShutdownReason ShutdownReason
        {
            get
            {
                return shutdownReason;
            }
        }

        #endregion Properties 

        #region Constructors (2) 

        // Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="output">Data for the event.</param>
        public SessionShutdownEventArgs(string output)
        {
            // The single-argument form always records the reason as Unknown.
            data = output;
            shutdownReason = enmSessionShutdownReason.Unknown;
        }

        /// <summary>
        /// The reason is taken as given, with no check against the enum range.
        /// </summary>
        public SessionShutdownEventArgs(enmSessionShutdownReason reason, string output)
        {
            shutdownReason = reason;
            data = output;
        }

        #endregion Constructors 
    }

    /// <summary>
    /// Event handler for session shutdown.
    /// </summary>
    public delegate void SessionShutdownEventHandler(object sender, SessionShutdownEventArgs e);

}

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
    /// <summary>
    /// Definition for a delegate function which will be called when a message is processed.
    /// </summary>
    #region Delegates (1)
    public delegate void MessageProcessedEventHandler(object sender, MessageProcessedEventArgs e);
    #endregion Delegates

}
