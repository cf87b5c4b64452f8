namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost.EventArgs
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Provides information regarding when a service communication state has changed.
    /// </summary>
    public class ServiceCommunicationStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the state of the communication.
        /// </summary>
        /// <value>The state.</value>
        public string State { get; set; }
    }
}
