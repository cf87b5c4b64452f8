using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Events
{
    // Events between the message processors (039) and the host's switch manager and views (080,
    // 108, 180, 183).

    /// <summary>
    /// A framed message for the switch manager to send to the Zalvero switch.
    /// </summary>
    public class SendMessageToSwitchEventArgs : System.EventArgs
    {
        public SendMessageToSwitchEventArgs(string switchMessage)
        {
            SwitchMessage = switchMessage;
        }

        public string SwitchMessage { get; set; }
    }

    /// <summary>
    /// Admin text to broadcast to every signed-on user.
    /// </summary>
    public class SendSwitchAdminMessageEventArgs : System.EventArgs
    {
        public SendSwitchAdminMessageEventArgs(string adminMessage)
        {
            AdminMessage = adminMessage;
        }

        public string AdminMessage { get; set; }
    }

    /// <summary>
    /// The switch told the host to shut down.
    /// </summary>
    public class SendSwitchShutdownMessageEventArgs : System.EventArgs
    {
        public SendSwitchShutdownMessageEventArgs(bool shutdown)
        {
            Shutdown = shutdown;
        }

        public bool Shutdown { get; set; }
    }

    /// <summary>
    /// A state printout to route to the officer's printer.
    /// </summary>
    public class SendPrintRemoteQueryEventArgs : System.EventArgs
    {
        public SendPrintRemoteQueryEventArgs(MSGStatePrintRequestString msgStatePrintRequestString)
        {
            MSGStatePrintRequestString = msgStatePrintRequestString;
        }

        public MSGStatePrintRequestString MSGStatePrintRequestString { get; set; }
    }

    /// <summary>
    /// The host asks for the operator to sign on again.
    /// </summary>
    public class SecureLoginEventArgs : System.EventArgs
    {
        public SecureLoginEventArgs(bool loginRequired)
        {
            LoginRequired = loginRequired;
        }

        public bool LoginRequired { get; set; }
    }

    /// <summary>
    /// A line for the host's message list.
    /// </summary>
    public class UpdateMessageListEventArgs : System.EventArgs
    {
        public UpdateMessageListEventArgs(ListViewItem lvi)
        {
            Lvi = lvi;
        }

        public ListViewItem Lvi { get; set; }
    }

    public class UpdateMessageProcessedEventArgs : System.EventArgs
    {
        public UpdateMessageProcessedEventArgs(int messagesProcessed)
        {
            MessagesProcessed = messagesProcessed;
        }

        public int MessagesProcessed { get; set; }
    }

    public class UpdateMessageStatusEventArgs : System.EventArgs
    {
        public UpdateMessageStatusEventArgs(string messagesStatus)
        {
            MessagesStatus = messagesStatus;
        }

        public string MessagesStatus { get; set; }
    }

    /// <summary>
    /// An interface (FieldOps, Tellus) has started.
    /// </summary>
    public class HostInterfaceStartedEventArgs : System.EventArgs
    {
        public HostInterfaceStartedEventArgs(bool hostStarted)
        {
            HostStarted = hostStarted;
        }

        public bool HostStarted { get; set; }
    }

    /// <summary>
    /// An interface (FieldOps, Tellus) has stopped.
    /// </summary>
    public class HostInterfaceStoppedEventArgs : System.EventArgs
    {
        public HostInterfaceStoppedEventArgs(bool hostStopped)
        {
            HostStopped = hostStopped;
        }

        public bool HostStopped { get; set; }
    }

    /// <summary>
    /// A progress line for the host's status bar ("Loading API Key", "Interface Stopped").
    /// </summary>
    public class HostStatusEventArgs : System.EventArgs
    {
        public HostStatusEventArgs(string hostStatusMessage)
        {
            HostStatusMessage = hostStatusMessage;
        }

        public string HostStatusMessage { get; set; }
    }
}

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Events.MDBPoller
{
    /// <summary>
    /// A unit's dispatch delay has run out: the responder was dispatched on the call.
    /// </summary>
    public class DispatchResponderSendEventArgs : System.EventArgs
    {
        public DispatchResponderSendEventArgs(string responderID, string callNumber)
        {
            ResponderID = responderID;
            CallNumber = callNumber;
        }

        public string ResponderID { get; set; }
        public string CallNumber { get; set; }
    }
}

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Enums
{
    /// <summary>
    /// Imported by the DMPP2020 session manager, which uses no type of it; no public type in this
    /// build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.EventArgs
{
    /// <summary>
    /// Imported by the FieldOps helper and the supported-messages view, which use no type of it
    /// (their trace events are those of State.Generic.TraceListener.EventArgs); no public type in
    /// this build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Listeners
{
    /// <summary>
    /// Imported by the GALROTIX request builder, which uses no type of it; no public type in this
    /// build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
