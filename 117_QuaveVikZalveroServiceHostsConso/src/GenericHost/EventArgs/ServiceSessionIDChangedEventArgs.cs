namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost.EventArgs
{
    using System;

    /// <summary>
    /// Provides information regarding when a service's session ID has changed.
    /// </summary>
    public class ServiceSessionIDChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the session ID.
        /// </summary>
        /// <value>The session ID.</value>
        public string SessionID { get; set; }
    }
}
