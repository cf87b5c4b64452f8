using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs
{
    /// <summary>
    /// Posted by a screen that changed the configuration: the export selected, the whole
    /// configuration as the screens hold it, and the tab that was active.
    /// </summary>
    public class XmlUpdatedEventArgs : System.EventArgs
    {
        public XmlUpdatedEventArgs(string nodeID, List<XElement> elementList, string activeTab)
        {
            NodeID = nodeID;
            ElementList = elementList;
            ActiveTab = activeTab;
        }

        public string NodeID { get; private set; }
        public List<XElement> ElementList { get; private set; }
        public string ActiveTab { get; private set; }
    }

    /// <summary>
    /// Enables or disables the screens by tab name.
    /// </summary>
    public class SetTabStates : System.EventArgs
    {
        public SetTabStates(bool isConfigured, Dictionary<string, bool> tabList, bool isEditMode)
        {
            IsConfigured = isConfigured;
            TabList = tabList;
            IsEditMode = isEditMode;
        }

        public bool IsConfigured { get; private set; }
        public Dictionary<string, bool> TabList { get; private set; }
        public bool IsEditMode { get; private set; }
    }

    /// <summary>
    /// One line for the message display.
    /// </summary>
    public class DisplayInformationEventArgs : System.EventArgs
    {
        public DisplayInformationEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// The active calls (call number to call data) for the call list display.
    /// </summary>
    public class DisplayCallListEventArgs : System.EventArgs
    {
        public DisplayCallListEventArgs(ConcurrentDictionary<string, string> callList)
        {
            CallList = callList;
        }

        public ConcurrentDictionary<string, string> CallList { get; private set; }
    }

    /// <summary>
    /// False while the interface initializes, true once it has started.
    /// </summary>
    public class DisplayInitializeEventArgs : System.EventArgs
    {
        public DisplayInitializeEventArgs(bool initialized)
        {
            Initialized = initialized;
        }

        public bool Initialized { get; private set; }
    }

    /// <summary>
    /// A call read again on request (call resubmit screen), with its serialized report.
    /// </summary>
    public class CallResubmitEventArgs : System.EventArgs
    {
        public CallResubmitEventArgs(string callNumber, string callData)
        {
            CallNumber = callNumber;
            CallData = callData;
        }

        public string CallNumber { get; private set; }
        public string CallData { get; private set; }
    }
}
