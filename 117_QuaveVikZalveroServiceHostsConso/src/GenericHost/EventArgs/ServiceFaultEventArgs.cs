namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost.EventArgs
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Provides information regarding when a service has reported a state of "Faulted". 
    /// </summary>
    public class ServiceFaultEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets whether or not the service has faulted.
        /// </summary>
        /// <value>A true or false value.</value>
        public bool IsFaulted { get; set; }
    }
}
