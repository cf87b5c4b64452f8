using System;
using System.ServiceModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES
{
    /// <summary>
    /// Self-hosts the service T from its config endpoints (the owner opens it) and reports its state changes.
    /// </summary>
    public class ServiceHostBase<T> : ServiceHost, IDisposable
    {
        public event EventHandler<ServiceCommunicationStateEventArgs> ServiceCommunicationState;
        public event EventHandler<ServiceErrorEventArgs> ServiceError;
        public event EventHandler<ServiceFaultEventArgs> ServiceFaulted;
        public event EventHandler<ServiceSessionIDEventArgs> ServiceSessionID;

        public ServiceHostBase(Type serviceType, Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
            Opened += (s, e) => OnState();
            Closed += (s, e) => OnState();
            Faulted += (s, e) =>
            {
                OnState();
                if (ServiceFaulted != null) ServiceFaulted(this, new ServiceFaultEventArgs { Faulted = true });
            };
        }

        private void OnState()
        {
            if (ServiceCommunicationState != null) ServiceCommunicationState(this, new ServiceCommunicationStateEventArgs { CommunicationState = State });
        }

        public void Dispose()
        {
            // As ServiceHostBase's own Dispose: closes the host (this class re-implements IDisposable, so a cast would call this again).
            Close();
        }
    }
}
