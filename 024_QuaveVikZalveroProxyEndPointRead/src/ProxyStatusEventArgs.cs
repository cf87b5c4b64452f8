using System;
using System.ServiceModel;

namespace QuaveVik.Zalvero.ProxyEndPointReader
{
    /// <summary>
    /// Status report for one client. The setters are internal, so only this assembly fills it and
    /// listeners can only read it.
    /// </summary>
    public class ProxyStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the state of the communication.
        /// </summary>
        /// <value>The state of the communication.</value>
        public CommunicationState CommunicationState { get; internal set; }
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; internal set; }
        /// <summary>
        /// Gets or sets the proxy id.
        /// </summary>
        /// <value>The proxy id.</value>
        public string ProxyId { get; internal set; }
    }
}
