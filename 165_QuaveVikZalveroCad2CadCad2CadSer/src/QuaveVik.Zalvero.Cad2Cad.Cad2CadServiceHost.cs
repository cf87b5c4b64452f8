/*
 * Hosts one Cad2CadExchange object as a WCF service and re-publishes its state for observers.
 * While the host opens it adds a BasicHttpBinding endpoint for ICad2CadExchange and enables HTTP
 * GET metadata, recording any setup exception in Error. The service's PropertyChanged
 * notifications are mirrored onto the host's own properties, which raise PropertyChanged again, so
 * a listener can bind to the host alone. Lifecycle overrides copy the host State into
 * CommunicationState, and opening and faulting also raise CommunicationStateChanged with a fixed
 * label. Dispose aborts or closes the host, depending on whether it faulted, and then disposes the
 * service.
 */
#pragma warning disable CS1591

namespace QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System;
    using System.Xml.Serialization;
    using Zalvero.Cad2Cad.ServiceLibrary;

    /// <summary>
    /// Carries a text label of the host state: OnOpened sends "OPENED" and OnFaulted sends
    /// "FAULTED".
    /// </summary>
    public class ServiceCommunicationStateEventArgs
    {
        public string CommunicationState { get; set; }
    }
    
    public delegate void ServiceCommunicationStateEventHandler(object sender, ServiceCommunicationStateEventArgs e);
    

    public class Cad2CadServiceHost<T> : System.ServiceModel.ServiceHost, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The same object passed to the base constructor, so WCF serves every call with this
        /// single instance; Dispose sets it to null after disposing it.
        /// </summary>
        public Cad2CadExchange _service;

        /// <summary>
        /// Makes Dispose(bool) do its work only once, however often it is called.
        /// </summary>
        bool _disposed = false;
        string _sessionID;

        string _submitAssignPacket; 
        string _submitCallPacket;
        bool _serviceReSyncPacket;
        string _responderReSyncPacket;
        string _callReSyncPacket;
        string _heartbeatPacket;
        string _receivedPacket; 
        string _communicationState;
        string _infoForTrace;
        string _error;
        
        public event ServiceCommunicationStateEventHandler CommunicationStateChanged;
        
        /// <summary>
        /// The handler is attached here, before any opening, so packet changes are mirrored from
        /// the start.
        /// </summary>
        public Cad2CadServiceHost(Cad2CadExchange service)
            : base(service)
        {
	        _service = service;
	        _service.PropertyChanged += new PropertyChangedEventHandler(OnServicePropertyChanged);
        }
        protected override void OnOpened()
        {
            base.OnOpened();
            // When OnOpened runs the State is already Opened, so CommunicationState becomes
            // "Opened" before the event label "OPENED" is sent.
            CommunicationState = this.State.ToString();
            if (CommunicationStateChanged != null)
            {
                ServiceCommunicationStateEventArgs ea = new ServiceCommunicationStateEventArgs();
                ea.CommunicationState = "OPENED";
                CommunicationStateChanged(this, ea);
            }
        }

        /// <summary>
        /// Runs before the host opens its endpoints, which is why an endpoint and a behavior can
        /// still be added. The relative address needs a matching http base address; if none exists,
        /// AddServiceEndpoint throws, and the text goes to Error instead of stopping the open.
        /// </summary>
        protected override void OnOpening()
        {
            base.OnOpening();
            try
            {
                this.AddServiceEndpoint(typeof(ICad2CadExchange), new BasicHttpBinding(), "DefaultCad2CadExchangeService");
                // The metadata behavior is reused if configuration already supplied one, so only
                // HttpGetEnabled is forced on.
                ServiceMetadataBehavior behavior = this.Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (behavior == null)
                {
                    behavior = new ServiceMetadataBehavior();
                    behavior.HttpGetEnabled = true;
                    this.Description.Behaviors.Add(behavior);
                }
                else
                {
                    behavior.HttpGetEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
            finally
            {
                // Runs even after a failure. Addresses are joined with no separator, so two
                // endpoints A1 and A2 give "Address: A1Address: A2".
                string sID = string.Empty;
                foreach(ServiceEndpoint endpoint in this.Description.Endpoints)
                {
                    sID += "Address: " + endpoint.Address;
                }
                SessionID = sID;
                CommunicationState = this.State.ToString();
            }
        }

        /// <summary>
        /// During OnClosing the State reads Closing.
        /// </summary>
        protected override void OnClosing()
        {
            base.OnClosing();
            CommunicationState = this.State.ToString();
        }

        /// <summary>
        /// By now the State reads Closed, so this is the last state update a normal shutdown
        /// produces.
        /// </summary>
        protected override void OnClosed()
        {
            base.OnClosed();
            CommunicationState = this.State.ToString();
        }

        /// <summary>
        /// A faulted host cannot be closed gracefully, and Dispose relies on this state to choose
        /// Abort.
        /// </summary>
        protected override void OnFaulted()
        {
            base.OnFaulted();
            CommunicationState = this.State.ToString();
            if (CommunicationStateChanged != null)
            {
                ServiceCommunicationStateEventArgs ea = new ServiceCommunicationStateEventArgs();
                ea.CommunicationState = "FAULTED";
        		CommunicationStateChanged(this, ea);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property names are passed as literal strings, so they must match the property names
        /// exactly for bindings to update.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Maps each service property name to the matching host property. "SubmitHeartbeat" feeds
        /// HeartbeatPacket, so listeners see "HeartbeatPacket". Names not listed are ignored. The
        /// null check matters after Dispose has cleared _service.
        /// </summary>
        void OnServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
        	{
		        case "SubmitAssignPacket": if (_service != null) SubmitAssignPacket = _service.SubmitAssignPacket; break;
		        case "SubmitCallPacket": if (_service != null) SubmitCallPacket = _service.SubmitCallPacket; break;
		        case "ServiceReSyncPacket": if (_service != null) ServiceReSyncPacket = _service.ServiceReSyncPacket; break;
		        case "ResponderReSyncPacket": if (_service != null) ResponderReSyncPacket = _service.ResponderReSyncPacket; break;
		        case "CallReSyncPacket": if (_service != null) CallReSyncPacket = _service.CallReSyncPacket; break;
		        case "SubmitHeartbeat": if (_service != null) HeartbeatPacket = _service.HeartbeatPacket; break;
		        case "ReceivedPacket": if (_service != null) ReceivedPacket = _service.ReceivedPacket; break;
		        case "Error": if (_service != null) Error = _service.Error; break;
		        case "InfoForTrace": if (_service != null) InfoForTrace = _service.InfoForTrace; break;
			
		        default:
			        break;
        	}
        }

        /// <summary>
        /// Setters of this kind store a null but raise no notification for it; the resync and
        /// heartbeat properties below notify on every set.
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            set
            {
                _sessionID = value;
                if (value != null)
                    OnPropertyChanged("SessionID");
            }
        }
        
        public string SubmitAssignPacket
        {
            get { return _submitAssignPacket; }
            set 
            { 
                _submitAssignPacket = value; 
                if (value != null)
                    OnPropertyChanged("SubmitAssignPacket");
            }
        }

        public string SubmitCallPacket
        {
            get { return _submitCallPacket; }
            set {
                _submitCallPacket = value;
                if (value != null)
                    OnPropertyChanged("SubmitCallPacket");
            }
        }

        /// <summary>
        /// A bool has no null, so this one notifies on every assignment, including a repeat of the
        /// same value.
        /// </summary>
        public bool ServiceReSyncPacket
        {
            get { return _serviceReSyncPacket; }
            set {
                _serviceReSyncPacket = value;
                OnPropertyChanged("ServiceReSyncPacket");
            }
        }

        public string ResponderReSyncPacket
        {
            get { return _responderReSyncPacket; }
            set {
                _responderReSyncPacket = value;
                OnPropertyChanged("ResponderReSyncPacket");
            }
        }

        public string CallReSyncPacket
        {
            get { return _callReSyncPacket; }
            set {
                _callReSyncPacket = value;
                OnPropertyChanged("CallReSyncPacket");
            }
        }

        public string HeartbeatPacket
        {
            get { return _heartbeatPacket; }
            set {
                _heartbeatPacket = value;
                OnPropertyChanged("HeartbeatPacket");
            }
        }

        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            set {
                _receivedPacket = value; 
                if (value != null)
                    OnPropertyChanged("ReceivedPacket");
            }
        }
        
        public string CommunicationState
        {
            get { return _communicationState; }
            set {
                _communicationState = value;
                if (value != null)
                    OnPropertyChanged("CommunicationState");
            }
        }

        public string InfoForTrace
        {
            get { return _infoForTrace; }
            set {
                _infoForTrace = value;
                if (value != null)
                    OnPropertyChanged("InfoForTrace");
            }
        }
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                    OnPropertyChanged("Error");
            }
        }



        /// <summary>
        /// Dispose(true) also releases the service, so this host owns the Cad2CadExchange passed to
        /// it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //SuppressFinalize makes code more efficient when handling a lot of objects in a collection and the object 
            //does not have a Destructor (NOT a destructor as in C++), but a .Net Finalizer.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Close on a faulted communication object throws, so Abort tears it down instead. The
        /// service is disposed only after the host has stopped, so no call is still being served by
        /// it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (State == System.ServiceModel.CommunicationState.Faulted)
                        Abort();
                    else
                        Close();
                    if (_service != null)
                    {
                        _service.Dispose();
                        _service = null;
                    }
                }

                // Set even when disposing is false, so a later call does nothing.
                _disposed = true;
            }
        }
    }
}
#pragma warning restore CS1591
