/*
 * Hosts one CadExchange instance as a WCF service and turns its activity into bindable string
 * properties. During opening it adds an HTTP endpoint for ICadExchange and turns on metadata over
 * HTTP GET. It forwards the service's ReceivedPacket, Error and InfoForTrace changes into its own
 * properties. It also records the host's lifecycle state and endpoint addresses, raising
 * PropertyChanged for each non-null value. Dispose shuts the host down and then disposes the
 * service.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using QuaveVik.Zalvero.CadEx.MelmedorServiceLibrary;

namespace QuaveVik.Zalvero.CadEx.MelmedorServiceHost
{
    public class MelmedorServiceHost< T > : ServiceHost, INotifyPropertyChanged, IDisposable
    {

        public CadExchange _service;

        private bool _disposed = false;
        private string _sessionID;
        private string _receivedPacket;
        private string _communicationState;
        private string _infoForTrace;
        private string _error;

        /// <summary>
        /// Passing the instance to the base constructor hosts that one object for all calls;
        /// subscribing here relays service changes from construction on, even before the host
        /// opens.
        /// </summary>
        public MelmedorServiceHost( CadExchange service ) : base( service )
        {
            _service = service;
            _service.PropertyChanged += new PropertyChangedEventHandler( OnServicePropertyChanged );
        }

        #region ServiceHost Members

        protected override void OnOpened()
        {
            base.OnOpened();
            CommunicationState = State.ToString();
        }

        /// <summary>
        /// base.OnOpening runs first, then the endpoint is added with a relative address, which WCF
        /// resolves against an HTTP base address the host must already have.
        /// </summary>
        protected override void OnOpening()
        {
            base.OnOpening();
            try
            {
                BasicHttpBinding binding = new BasicHttpBinding();

                AddServiceEndpoint(typeof(ICadExchange), binding, "DefaultMelmeDorExchangeService");

                // An existing metadata behavior is reused rather than added again, because the
                // behaviors collection is keyed by type and rejects a second one.
                ServiceMetadataBehavior smb = Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (smb != null)
                    smb.HttpGetEnabled = true;
                else
                {
                    smb = new ServiceMetadataBehavior();
                    smb.HttpGetEnabled = true;
                    Description.Behaviors.Add(smb);
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown: its text goes to Error for listeners, and opening
                // carries on with whatever setup succeeded.
                Error = e.ToString();
            }
            finally
            {
                // Runs whether or not setup failed. Every endpoint address is appended with no
                // separator, so endpoints A and B give "Address: AAddress: B". With no endpoints
                // the value is empty, which still raises a notification because it is not null.
                string address = string.Empty;
                foreach (ServiceEndpoint seo in this.Description.Endpoints)
                {
                    address += "Address: " + seo.Address;
                }
                SessionID = address;
                // At this point State still reads Opening; OnOpened reports the Opened state
                // afterwards.
                CommunicationState = State.ToString();
            }
        }

        protected override void OnClosing()
        {
            base.OnClosing();
            CommunicationState = State.ToString();
        }

        protected override void OnClosed()
        {
            base.OnClosed();
            CommunicationState = State.ToString();
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// PropertyChanged Event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">Property Changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        #endregion

        /// <summary>
        /// Only these three property names are copied; any other change raised by the service is
        /// ignored.
        /// </summary>
        private void OnServicePropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            switch (e. PropertyName)
            {
                case "ReceivedPacket":
                    // Dispose sets _service to null, so this check stops a later event from
                    // dereferencing it.
                    if(_service!=null)
                        ReceivedPacket = _service.ReceivedPacket;
                    break;
                case "Error":
                    if (_service != null)
                        Error = _service.Error;
                    break;
                case "InfoForTrace":
                    if (_service != null)
                        InfoForTrace = _service.InfoForTrace;
                    break;
            }
        }

        #region Properties
        /// <summary>
        /// Gets or sets SessionID
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            // A null value is stored but raises no notification; the other four properties follow
            // the same rule.
            set
            {
                _sessionID = value;
                if (value != null)
                    OnPropertyChanged( "SessionID" );
            }
        }

        /// <summary>
        /// Gets or sets ReceivedPacket
        /// </summary>
        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;
                if (value != null)
                    OnPropertyChanged( "ReceivedPacket" );
            }
        }

        /// <summary>
        /// Gets or sets CommunicationState
        /// </summary>
        public string CommunicationState
        {
            get { return _communicationState; }
            set
            {
                _communicationState = value;
                if (value != null)
                    OnPropertyChanged( "CommunicationState" );
            }
        }

        /// <summary>
        /// Gets or sets InfoForTrace
        /// </summary>
        public string InfoForTrace
        {
            get { return _infoForTrace; }
            set
            {
                _infoForTrace = value;
                if (value != null)
                    OnPropertyChanged( "InfoForTrace" );
            }
        }

        /// <summary>
        /// Gets or sets Error
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                    OnPropertyChanged( "Error" );
            }
        }

        #endregion

        public void Dispose()
        {
            Dispose( true );  // Release managed and unmanaged resources
            GC.SuppressFinalize( this ); // Remove from finalization queue
        }

        /// <summary>
        /// The host is closed (or aborted) and the service instance is released here. _disposed
        /// makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            // Once _disposed is set, further calls do nothing, so disposing twice does not close
            // the host or the service again.
            if (!_disposed)
            {
                if (disposing)
                {
                    try
                    {
                        // A faulted host cannot be closed gracefully, so it is aborted. Otherwise
                        // Close is tried, and if it throws a communication error or times out, the
                        // host is aborted instead.
                        if (State == System.ServiceModel.CommunicationState.Faulted)
                            Abort();
                        else
                            Close();
                    }
                    catch (CommunicationException)
                    {
                        Abort();
                    }
                    catch (TimeoutException)
                    {
                        Abort();
                    }
                    // The service is disposed only after the host is down. Setting it to null
                    // makes the relay handler ignore any events it raises afterwards.
                    if (_service != null)
                    {
                        _service.Dispose();
                        _service = null;
                    }
                }
                // The flag is set even when disposing is false, so a later Dispose(true) would
                // skip shutting down the host.
                _disposed = true;
            }
        }
    }
}
