namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost.EventArgs
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Provides information regarding when a service has reported an error.
    /// </summary>
    public class ServiceErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        public string Error { get; set; }
    }
}
