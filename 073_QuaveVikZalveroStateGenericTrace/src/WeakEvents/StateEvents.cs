using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Events
{
    // Events of the state link that the state definitions (128), the query processor (039) and the
    // host (080) post to each other on the host's board.

    /// <summary>
    /// The host asks the state definition to connect.
    /// </summary>
    public class StateConnectEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// The host asks the state definition to disconnect.
    /// </summary>
    public class StateDisconnectEventArgs : System.EventArgs
    {
    }

    public class StateConnectedEventArgs : System.EventArgs
    {
    }

    public class StateDisconnectedEventArgs : System.EventArgs
    {
    }

    public class StateErrorMessageEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// The host asks the state definition for a status check.
    /// </summary>
    public class StateStatusCheckEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// Hands the running state definition (a StateInterface) to the query processor.
    /// </summary>
    public class StateInstanceEventArgs : System.EventArgs
    {
        public StateInstanceEventArgs(object stateInstance)
        {
            StateInstance = stateInstance;
        }

        public object StateInstance { get; set; }
    }

    /// <summary>
    /// A reply from the state for the device of clientOri (or clientMnemonic).
    /// </summary>
    public class StateMessageArrivalEventArgs : System.EventArgs
    {
        public StateMessageArrivalEventArgs(string clientOri, string clientMnemonic, bool hitResponse, MSGStateReplyString stateReply)
        {
            ClientOri = clientOri;
            ClientMnemonic = clientMnemonic;
            HitResponse = hitResponse;
            StateReply = stateReply;
        }

        public string ClientOri { get; set; }
        public string ClientMnemonic { get; set; }
        public bool HitResponse { get; set; }
        public MSGStateReplyString StateReply { get; set; }
    }

    /// <summary>
    /// A device's query for the state definition to send.
    /// </summary>
    public class SendStateQueryRequestEventArgs : System.EventArgs
    {
        public SendStateQueryRequestEventArgs(MSGStateRequestString stateRequest, string correlationID, string clientORI, string clientNmemonic, string agencyID, string[] officerName)
        {
            StateRequest = stateRequest;
            CorrelationID = correlationID;
            ClientORI = clientORI;
            ClientNmemonic = clientNmemonic;
            AgencyID = agencyID;
            OfficerName = officerName;
        }

        public MSGStateRequestString StateRequest { get; set; }
        public string CorrelationID { get; set; }
        public string ClientORI { get; set; }
        public string ClientNmemonic { get; set; }
        public string AgencyID { get; set; }
        public string[] OfficerName { get; set; }
    }

    /// <summary>
    /// A driver lookup that a state reply asks for (automatic follow-up query).
    /// </summary>
    public class AutoDriverLookupEventArgs : System.EventArgs
    {
        public AutoDriverLookupEventArgs(string clientOri, string correlationID, string lastName, string firstName, string middleName, string suffix, string dob, string sex, string state)
        {
            ClientOri = clientOri;
            CorrelationID = correlationID;
            LastName = lastName;
            FirstName = firstName;
            MiddleName = middleName;
            Suffix = suffix;
            DOB = dob;
            Sex = sex;
            State = state;
        }

        public string ClientOri { get; set; }
        public string CorrelationID { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Suffix { get; set; }
        public string DOB { get; set; }
        public string Sex { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// A driver license group lookup that a request asks for; the same fields as
    /// AutoDriverLookupEventArgs.
    /// </summary>
    public class DGRPLookupEventArgs : AutoDriverLookupEventArgs
    {
        public DGRPLookupEventArgs(string clientOri, string correlationID, string lastName, string firstName, string middleName, string suffix, string dob, string sex, string state)
            : base(clientOri, correlationID, lastName, firstName, middleName, suffix, dob, sex, state)
        {
        }
    }
}
