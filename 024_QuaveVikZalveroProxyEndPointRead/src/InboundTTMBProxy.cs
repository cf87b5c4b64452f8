using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.ProxyEndPointReader
{
    /// <summary>
    /// Keeps two independent WCF clients, one for the inbound service and one for the subscription
    /// service. Either one is rebuilt when its channel factory faults or closes. This object is
    /// also the callback target on the subscription channel and passes callbacks on to OnPublish.
    /// </summary>
    public class InboundTTMBProxy : IDisposable, IInboundSubscribeServiceCallback
    {
        /// <summary>
        /// Each call into the manager rereads the config file, so a rebuilt client picks up
        /// settings changed since the last connect.
        /// </summary>
        private RemoteEndpointManager _endpointManager = new RemoteEndpointManager();
        /// <summary>
        /// Sent as ProxyId so listeners can tell which client a status report is about.
        /// </summary>
        private const string InboundServiceClientName = "Legacy InboundServiceClient";
        private const string InboundSubscribeServiceClientName = "Legacy InboundSubscribeServiceClient";
        /// <summary>
        /// True only while Open runs on the matching client. The Faulted and Closed handlers check
        /// it so that a failure during Open is handled once, by the catch blocks in the Open
        /// method, and not also by a reconnect started from the handler.
        /// </summary>
        private bool _openingInbound;
        private bool _openingInboundSubscription;
        private bool _isDisposed;

        /// <summary>
        /// Gets or sets the inbound service client.
        /// </summary>
        /// <value>The inbound service client.</value>
        public InboundServiceClient InboundServiceClient { get; private set; }

        /// <summary>
        /// Gets or sets the inbound subscribe service client.
        /// </summary>
        /// <value>The inbound subscribe service client.</value>
        public InboundSubscribeServiceClient InboundSubscribeServiceClient { get; private set; }

        /// <summary>
        /// Occurs when [proxy status].
        /// </summary>
        public event EventHandler<ProxyStatusEventArgs> ProxyStatus;

        /// <summary>
        /// Called when [proxy status].
        /// </summary>
        /// <param name="e">The e.</param>
        protected void OnProxyStatus(ProxyStatusEventArgs e)
        {
            if (ProxyStatus != null)
            {
                //This EventHanders is new for subscription support. Duplicated the args to support threading.
                var args = new ProxyStatusEventArgs();
                args.CommunicationState = e.CommunicationState;
                args.Message = e.Message;
                args.ProxyId = e.ProxyId;
                ProxyStatus(this, args);
            }
        }


        #region Inbound Services

        /// <summary>
        /// Does the start inbound service client.
        /// </summary>
        /// <returns></returns>
        public bool DoStartInboundServiceClient()
        {
            // Always tears down the current client first, so calling this again replaces even a
            // working connection. Each step runs only if the one before it returned true.
            return CloseInboundServiceClient() && CreateInboundServiceClient() && OpenInboundServiceClient();
        }

        /// <summary>
        /// Disables the event service listener.
        /// </summary>
        /// <returns>True if the event service listener was closed.</returns>
        public bool DoStopInboundConnection()
        {
            return CloseInboundServiceClient();
        }

        /// <summary>
        /// Creates the event service client.
        /// </summary>
        /// <returns>True if created.</returns>
        private bool CreateInboundServiceClient()
        {
            bool retValue = false;

            try
            {
                // Null from either call means the config could not be read or has no usable value.
                // The method then returns false and the open step is skipped.
                var binding = _endpointManager.GetProxyBinding();
                var address = _endpointManager.GetProxyAddress();

                if (binding != null && address != null)
                {
                    InboundServiceClient = new InboundServiceClient(binding, address);
                    // Handlers are attached before Open so the first Opened event is reported.
                    InboundServiceClient.ChannelFactory.Opened += OnInboundServiceClientOpened;
                    InboundServiceClient.ChannelFactory.Faulted += OnInboundServiceClientFaulted;
                    InboundServiceClient.ChannelFactory.Closed += OnInboundServiceClientClosed;

                    if (InboundServiceClient.ChannelFactory.State == CommunicationState.Opened)
                    {
                        InboundServiceClient.ChannelFactory.Close();
                    }

                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient != null ? InboundServiceClient.ChannelFactory.State : CommunicationState.Closed, Message = ex.ToString(), ProxyId = InboundServiceClientName });
                }
                retValue = false;

                // The flag is cleared and false is returned, so the open step is skipped.
                _openingInbound = false;
            }

            return retValue;
        }

        /// <summary>
        /// Opens the event service client.
        /// </summary>
        /// <returns>True if the event service client was opened.</returns>
        private bool OpenInboundServiceClient()
        {
            bool retValue = true;

            try
            {
                // Only a factory in the Created or Closed state is opened. In any other state
                // nothing is done and true is returned.
                if (InboundServiceClient.ChannelFactory.State == CommunicationState.Created || InboundServiceClient.ChannelFactory.State == CommunicationState.Closed)
                {
                    try
                    {
                        // While this is set, Faulted or Closed raised during the attempt do not
                        // start a second reconnect. The catch blocks below handle that failure.
                        _openingInbound = true;
                        InboundServiceClient.Open();
                    }
                    finally
                    {
                        _openingInbound = false;
                    }
                }
            }
            catch (CommunicationException ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundServiceClientName });
                }
                retValue = false;

                // Each failure reports status and returns false to the caller.
                _openingInbound = false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundServiceClientName });
                }
                retValue = false;

                _openingInbound = false;
            }
            catch (Exception ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundServiceClientName });
                }
                retValue = false;

                _openingInbound = false;
            }

            return retValue;
        }

        /// <summary>
        /// Reconnects the event service client.
        /// </summary>
        /// <returns>True if the event service client was reconnected.</returns>
        private bool ReconnectInboundServiceClient()
        {
            // Same sequence as DoStartInboundServiceClient. The event handlers use it.
            return CloseInboundServiceClient() && CreateInboundServiceClient() && OpenInboundServiceClient();
        }

        /// <summary>
        /// Closes the event service client.
        /// </summary>
        /// <returns>True if the event service client was closed.</returns>
        private bool CloseInboundServiceClient()
        {
            // Stays true even when an exception is caught, so a failed teardown never stops the
            // rebuild that follows.
            bool retValue = true;
            try
            {
                if (InboundServiceClient != null)
                {
                    // Handlers are removed before Abort. Abort raises Closed, which would
                    // otherwise call OnInboundServiceClientClosed and start a reconnect in the
                    // middle of this teardown.
                    InboundServiceClient.ChannelFactory.Opened -= OnInboundServiceClientOpened;
                    InboundServiceClient.ChannelFactory.Faulted -= OnInboundServiceClientFaulted;
                    InboundServiceClient.ChannelFactory.Closed -= OnInboundServiceClientClosed;
                    InboundServiceClient.ChannelFactory.Abort();
                    // Cleared so a second call finds nothing to close.
                    InboundServiceClient = null;
                }
            }
            catch (Exception ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundServiceClientName });
                }
            }

            return retValue;
        }

        /// <summary>
        /// Called when [event service client opened].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundServiceClientOpened(object sender, EventArgs e)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = "Proxy Opened", ProxyId = InboundServiceClientName });
            }
        }

        /// <summary>
        /// Called when [event service client faulted].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundServiceClientFaulted(object sender, EventArgs e)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = "Proxy Faulted", ProxyId = InboundServiceClientName });
            }

            // Outside an Open attempt, a fault rebuilds the client straight away from this
            // handler.
            if (!_openingInbound)
            {
                ReconnectInboundServiceClient();
            }
        }

        /// <summary>
        /// Called when [event service client closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundServiceClientClosed(object sender, EventArgs e)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundServiceClient.ChannelFactory.State, Message = "Proxy Closed", ProxyId = InboundServiceClientName });
            }

            // Closes started by this class never get here, because CloseInboundServiceClient
            // unhooks this handler before aborting.
            if (!_openingInbound)
            {
                ReconnectInboundServiceClient();
            }

        }

        #endregion

        #region Inbound Subscribe Services        

        /// <summary>
        /// Does the start inbound subscribe service client.
        /// </summary>
        /// <returns>True if started.</returns>
        public bool DoStartInboundSubscribeServiceClient()
        {
            return CloseInboundSubscribeServiceClient() && CreateInboundSubscribeServiceClient() && OpenInboundSubscribeServiceClient();
        }

        /// <summary>
        /// Disables the event service listener.
        /// </summary>
        /// <returns>True if the inbound subscribe service client was closed.</returns>
        public bool DoStopInboundSubscribeConnection()
        {
            return CloseInboundSubscribeServiceClient();
        }

        private bool CreateInboundSubscribeServiceClient()
        {
            bool retValue = false;

            try
            {
                var binding = _endpointManager.GetSubProxyBinding();
                var address = _endpointManager.GetSubProxyAddress();

                if (binding != null && address != null)
                {
                    // Passing this as the InstanceContext makes this object the receiver of
                    // callbacks sent over the duplex channel.
                    InboundSubscribeServiceClient = new InboundSubscribeServiceClient(new InstanceContext(this), binding, address);
                    InboundSubscribeServiceClient.ChannelFactory.Opened += OnInboundSubscribeServiceClientOpened;
                    InboundSubscribeServiceClient.ChannelFactory.Faulted += OnInboundSubscribeServiceClientFaulted;
                    InboundSubscribeServiceClient.ChannelFactory.Closed += OnInboundSubscribeServiceClientClosed;

                    //***WCF SERVICE BUG WORK AROUND FOR .NET VERSION 4.5---FOR SOME REASON, cannot directory find the DataContractSerializerOperation behavior
                    //           we need to add it here via and extension
                    InboundSubscribeServiceClient.Endpoint.Behaviors.Add(new ReaderQuotaExtension());

                    // The ReaderQuotaExtension added above only takes effect if the factory has
                    // not opened yet, because endpoint behaviors are applied when it opens.
                    if (InboundSubscribeServiceClient.ChannelFactory.State == CommunicationState.Opened)
                    {
                        InboundSubscribeServiceClient.ChannelFactory.Close();
                    }

                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                // As with the inbound client, a failure here only reports status and returns false.
                // No reconnect starts from this method.
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient != null ? InboundSubscribeServiceClient.ChannelFactory.State : CommunicationState.Closed, Message = ex.ToString(), ProxyId = InboundSubscribeServiceClientName });
                }

                retValue = false;
            }

            return retValue;
        }

        private bool OpenInboundSubscribeServiceClient()
        {
            bool retValue = true;
            try
            {
                // As with the inbound client, only a factory in the Created or Closed state is
                // opened. In other states true is returned and nothing changes.
                if (InboundSubscribeServiceClient.ChannelFactory.State == CommunicationState.Created || InboundSubscribeServiceClient.ChannelFactory.State == CommunicationState.Closed)
                {
                    try
                    {
                        // Stops the Faulted and Closed handlers from reconnecting while Open runs.
                        // The catch blocks below report a failure and return false.
                        _openingInboundSubscription = true;
                        InboundSubscribeServiceClient.Open();
                    }
                    finally
                    {
                        _openingInboundSubscription = false;
                    }
                }
            }
            catch (CommunicationException ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundSubscribeServiceClientName });
                }

                retValue = false;

                _openingInboundSubscription = false;
            }
            catch (TimeoutException ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundSubscribeServiceClientName });
                }

                retValue = false;

                _openingInboundSubscription = false;
            }
            catch (Exception ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundSubscribeServiceClientName });
                }

                retValue = false;

                _openingInboundSubscription = false;
            }

            return retValue;
        }

        /// <summary>
        /// Reconnects the inbound subscribe service client.
        /// </summary>
        /// <returns>True if the client was reconnected.</returns>
        private bool ReconnectInboundSubscribeServiceClient()
        {
            return CloseInboundSubscribeServiceClient() && CreateInboundSubscribeServiceClient() && OpenInboundSubscribeServiceClient();
        }

        /// <summary>
        /// Closes the inbound subscribe service client.
        /// </summary>
        /// <returns> True if the inbound subscripe service client was closed.</returns>
        private bool CloseInboundSubscribeServiceClient()
        {
            bool retValue = true;
            try
            {
                if (InboundSubscribeServiceClient != null)
                {
                    // Unhooked before Abort for the same reason as the inbound client: Abort
                    // raises Closed, which would start a reconnect.
                    InboundSubscribeServiceClient.ChannelFactory.Opened -= OnInboundSubscribeServiceClientOpened;
                    InboundSubscribeServiceClient.ChannelFactory.Faulted -= OnInboundSubscribeServiceClientFaulted;
                    InboundSubscribeServiceClient.ChannelFactory.Closed -= OnInboundSubscribeServiceClientClosed;
                    InboundSubscribeServiceClient.ChannelFactory.Abort();
                    InboundSubscribeServiceClient = null;
                }
            }
            catch (Exception ex)
            {
                if (ProxyStatus != null)
                {
                    OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = ex.ToString(), ProxyId = InboundSubscribeServiceClientName });
                }

                // Unlike the inbound close, a caught exception returns false here. That stops the
                // create and open steps in the chain that called this method.
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Called when [inbound subscribe service client opened].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundSubscribeServiceClientOpened(object sender, EventArgs eventArgs)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = "Sub Proxy Opened", ProxyId = InboundSubscribeServiceClientName });
            }
        }

        /// <summary>
        /// Called when [inbound subscribe service client faulted].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundSubscribeServiceClientFaulted(object sender, EventArgs eventArgs)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = "Sub Proxy Faulted", ProxyId = InboundSubscribeServiceClientName });
            }

            if (!_openingInboundSubscription)
            {
                ReconnectInboundSubscribeServiceClient();
            }
        }

        /// <summary>
        /// Called when [inbound subscribe service client closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void OnInboundSubscribeServiceClientClosed(object sender, EventArgs eventArgs)
        {
            if (ProxyStatus != null)
            {
                OnProxyStatus(new ProxyStatusEventArgs { CommunicationState = InboundSubscribeServiceClient.ChannelFactory.State, Message = "Sub Proxy Closed", ProxyId = InboundSubscribeServiceClientName });
            }

            // Closes started by this class unhook the handler first, so only a close from
            // elsewhere reconnects here.
            if (!_openingInboundSubscription)
            {
                ReconnectInboundSubscribeServiceClient();
            }
        }

        #endregion


        /// <summary>
        /// Signature of the OnPublish event raised by Publish.
        /// </summary>
        public delegate void OnPublishHandler(InboundSubscriptionModel e, InboundEventIDType eventIdType);

        /// <summary>
        /// Occurs when [on publish].
        /// </summary>
        public event OnPublishHandler OnPublish;
        /// <summary>
        /// Publishes the specified inbound subscription model.
        /// </summary>
        /// <param name="e">The inbound subscription model.</param>
        /// <param name="eventIdType">Type of the event id.</param>
        public void Publish(InboundSubscriptionModel e, InboundEventIDType eventIdType)
        {
            // With no handler attached the message is dropped. Nothing is queued for later
            // listeners.
            if (OnPublish != null)
            {
                OnPublish(e, eventIdType);
            }
        }


        #region IDispose

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Call the virtual dispose method passing true to indicate 
            // the application is calling it versus the system.
            Dispose(true);
            // Tell the GC not to finalize. The finalize method should
            // do the same work, but on the systems behalf, and not the application's.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is necessary to allow users (and base classes) to alter the clean up behavior of their class. For example, on a sealed class we could just write a public final Dispose method instead of this.                 
        /// </summary>
        /// <param name="disposing">i.e. "Dispose" called by the user (versus the system)</param>
        protected virtual void Dispose(bool disposing)
        {
            // If disposing equals false, the method has been called by the
            // runtime from inside the finalizer and you shouldn't reference
            // other objects. Only unmanaged resources can be disposed.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (InboundSubscribeServiceClient != null)
                    {
                        // The subscription client is released first, then the inbound one.
                        // Handlers are removed before Abort so disposing does not trigger a
                        // reconnect that would create a client again. _isDisposed makes repeated
                        // calls do nothing.
                        InboundSubscribeServiceClient.ChannelFactory.Opened -= OnInboundSubscribeServiceClientOpened;
                        InboundSubscribeServiceClient.ChannelFactory.Faulted -= OnInboundSubscribeServiceClientFaulted;
                        InboundSubscribeServiceClient.ChannelFactory.Closed -= OnInboundSubscribeServiceClientClosed;
                        InboundSubscribeServiceClient.ChannelFactory.Abort();
                        InboundSubscribeServiceClient = null;
                    }

                    if (InboundServiceClient != null)
                    {                     
                        InboundServiceClient.ChannelFactory.Opened -= OnInboundServiceClientOpened;
                        InboundServiceClient.ChannelFactory.Faulted -= OnInboundServiceClientFaulted;
                        InboundServiceClient.ChannelFactory.Closed -= OnInboundServiceClientClosed;
                        InboundServiceClient.ChannelFactory.Abort();
                        InboundServiceClient = null;
                    }
                }
                // Note disposing has been done.
                _isDisposed = true;

            }
        }

        #endregion
    }

}
