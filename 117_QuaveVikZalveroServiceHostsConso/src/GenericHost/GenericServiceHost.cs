namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost
{
    using System;
    using System.ServiceModel;
    using QuaveVik.Zalvero.ServiceHosts.Console.Messaging.GenericHost.EventArgs;

    /// <summary>
    /// A generic service host wrapper.
    /// </summary>
    /// <typeparam name="T">The service type.</typeparam>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "This is a wrapper for some functionality of the parent.")]
    public class GenericServiceHost<T> : ServiceHost
    {
        /// <summary>
        /// Specifies whether the service host has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The singleton lock.
        /// </summary>
        private readonly object _sync = new object();

        /// <summary>
        /// Occurs when the service session has been changed.
        /// </summary>
        public event EventHandler<ServiceSessionIDChangedEventArgs> ServiceSessionIDChanged;

        /// <summary>
        /// Occurs when the service's communication state has changed.
        /// </summary>
        public event EventHandler<ServiceCommunicationStateChangedEventArgs> ServiceCommunicationStateChanged;

        /// <summary>
        /// Occurs when the service reports that an exception has been thrown.
        /// </summary>
        public event EventHandler<ServiceErrorEventArgs> ServiceError;

        /// <summary>
        /// Occurs when the service is in a faulted state.
        /// </summary>
        public event EventHandler<ServiceFaultEventArgs> ServiceFaulted;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericServiceHost&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="service">The service to be hosted.</param>
        public GenericServiceHost(Type service)
            : base(typeof(T))
        {
        }

        /// <summary>
        /// Occurs when opening the service host.
        /// </summary>
        protected override void OnOpening()
        {
            base.OnOpening();

            // Exceptions from subscriber handlers are caught and reported through ServiceError, so
            // a failing handler does not stop the host from opening. An exception thrown by a
            // ServiceError handler is not caught.
            try
            {
                // One "Address: <uri>\n" line is added per endpoint. With no endpoints the event
                // still fires, with an empty string.
                var sessionId = string.Empty;
                foreach (var endpoint in Description.Endpoints)
                {
                    sessionId += "Address: " + endpoint.Address + "\n";
                }

                if (ServiceSessionIDChanged != null)
                {
                    // All events from this class pass a null sender.
                    ServiceSessionIDChanged(null, new ServiceSessionIDChangedEventArgs { SessionID = sessionId });
                }

                if (ServiceCommunicationStateChanged != null)
                {
                    // This runs during OnOpening, so the state reported here is Opening, not yet
                    // Opened.
                    ServiceCommunicationStateChanged(null, new ServiceCommunicationStateChangedEventArgs { State = State.ToString() });
                }
            }
            catch (System.Exception ex)
            {
                if (ServiceError != null)
                {
                    // The message reads "GenericServiceHost : <method> : <exception text>". The
                    // other overrides use the same form with their own method name.
                    ServiceError(null, new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "OnOpening", ex.ToString()) });
                }
            }
        }

        /// <summary>
        /// Occurs when the service host is in an opened state.
        /// </summary>
        protected override void OnOpened()
        {
            base.OnOpened();

            try
            {
                if (ServiceCommunicationStateChanged != null)
                {
                    ServiceCommunicationStateChanged(null, new ServiceCommunicationStateChangedEventArgs { State = State.ToString() });
                }
            }
            catch (System.Exception ex)
            {
                if (ServiceError != null)
                {
                    ServiceError(null, new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "OnOpened", ex.ToString()) });
                }
            }
        }

        /// <summary>
        /// Occurs when the service host is in an closing state.
        /// </summary>
        protected override void OnClosing()
        {
            base.OnClosing();

            try
            {
                if (ServiceCommunicationStateChanged != null)
                {
                    ServiceCommunicationStateChanged(null, new ServiceCommunicationStateChangedEventArgs { State = State.ToString() });
                }
            }
            catch (System.Exception ex)
            {
                if (ServiceError != null)
                {
                    ServiceError(null, new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "OnClosing", ex.ToString()) });
                }
            }
        }

        /// <summary>
        /// Occurs when the service host is in an closed state.
        /// </summary>
        protected override void OnClosed()
        {
            base.OnClosed();

            try
            {
                if (ServiceCommunicationStateChanged != null)
                {
                    ServiceCommunicationStateChanged(null, new ServiceCommunicationStateChangedEventArgs { State = State.ToString() });
                }
            }
            catch (System.Exception ex)
            {
                if (ServiceError != null)
                {
                    ServiceError(null, new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "OnClosed", ex.ToString()) });
                }
            }
        }

        /// <summary>
        /// Occurs when the service host is in a faulted state.
        /// </summary>
        /// <remarks>
        /// When a service host goes into a faulted state,
        /// the service host will need to be closed.
        /// </remarks>
        protected override void OnFaulted()
        {
            base.OnFaulted();

            // This is raised outside the try, so an exception from a ServiceFaulted handler leaves
            // this method and the Close below is not reached.
            if (ServiceFaulted != null)
            {
                ServiceFaulted(null, new ServiceFaultEventArgs { IsFaulted = true });
            }

            try
            {
                // Dispose takes the same lock, so this path and Dispose do not call Close at the
                // same time.
                lock (_sync)
                {
                    // Any exception from closing the faulted host is reported through ServiceError
                    // instead of escaping.
                    Close();
                }
            }
            catch (System.Exception ex)
            {
                if (ServiceError != null)
                {
                    ServiceError(null, new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "OnFaulted", ex.ToString()) });
                }
            }
        }

        /// <summary>
        /// Finalizes the current instance.
        /// </summary>
        ~GenericServiceHost()
        {
            // The finalizer passes false, so the host is never closed here; only the disposed flag
            // is set.
            Dispose(false);
        }

        /// <summary>
        /// Performs application-defined tasks associated 
        /// with freeing, releasing, or resetting unmanaged
        /// resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After Dispose(true) has run, the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated 
        /// with freeing, releasing, or resetting unmanaged
        /// resources.
        /// </summary>
        /// <param name="disposeManaged">
        /// True, to dispose managed resources.
        /// Otherwise false.
        /// </param>
        private void Dispose(bool disposeManaged)
        {
            try
            {
                // A repeated Dispose call skips the close because the flag is already set.
                if (disposeManaged && !_disposed)
                {
                    lock (_sync)
                    {
                        // Only an Opened or Faulted host is closed. A host that is Created,
                        // Opening, Closing or already Closed is left as it is.
                        if (State == CommunicationState.Opened || State == CommunicationState.Faulted)
                        {
                            Close();
                        }
                    }
                }

                // This is reached only if Close did not throw. After a failed close the flag stays
                // false, so a later Dispose tries again.
                _disposed = true;
            }
            catch (System.Exception ex)
            {
                var errArgs = new ServiceErrorEventArgs { Error = string.Format("{0} : {1} : {2}", "GenericServiceHost", "Dispose", ex.ToString()) };
                if (ServiceError != null)
                {
                    ServiceError(null, errArgs);
                }
            }
        }
    }
}
