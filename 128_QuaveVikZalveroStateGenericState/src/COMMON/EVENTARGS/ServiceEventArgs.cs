using System.ServiceModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.EVENTARGS
{
    public class ServiceCommunicationStateEventArgs : System.EventArgs
    {
        public CommunicationState CommunicationState { get; set; }
    }

    public class ServiceErrorEventArgs : System.EventArgs
    {
        public string Error { get; set; }
    }

    public class ServiceFaultEventArgs : System.EventArgs
    {
        public bool Faulted { get; set; }
    }

    public class ServiceSessionIDEventArgs : System.EventArgs
    {
        public string SessionID { get; set; }
    }

    public class ServiceReceivedPacketEventArgs : System.EventArgs
    {
        public string Packet { get; set; }
    }
}
