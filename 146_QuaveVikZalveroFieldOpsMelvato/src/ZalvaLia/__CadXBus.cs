namespace ZalvaLia
{
    /// <summary>
    /// The bus's source (events) interface, as its hosts' OnCadXBus* handlers take it. After
    /// StartProcessing the bus raises Initializing(true), CallUpdatedInitializing and
    /// ResponderUpdatedInitializing for each open call and unit it reads on its first pass, and
    /// Initializing(false); then CallUpdated and ResponderUpdated for each call and unit changed
    /// since the last pass. The data are the MDB XML (MDBCall, MDBResponder).
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CadXBus
    {
        [System.Runtime.InteropServices.DispId(1)]
        void Initializing([System.Runtime.InteropServices.In] bool isInitializing);

        [System.Runtime.InteropServices.DispId(2)]
        void CallUpdated([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callData);

        [System.Runtime.InteropServices.DispId(3)]
        void ResponderUpdated([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string responderData);

        [System.Runtime.InteropServices.DispId(4)]
        void CallUpdatedInitializing([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callData, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNumber);

        [System.Runtime.InteropServices.DispId(5)]
        void ResponderUpdatedInitializing([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string responderData, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string responderID);
    }

    /// <summary>
    /// The events of __CadXBus, which the coclass interface CadXBus carries.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface __CadXBus_Event
    {
        event __CadXBus_InitializingEventHandler Initializing;
        event __CadXBus_CallUpdatedEventHandler CallUpdated;
        event __CadXBus_ResponderUpdatedEventHandler ResponderUpdated;
        event __CadXBus_CallUpdatedInitializingEventHandler CallUpdatedInitializing;
        event __CadXBus_ResponderUpdatedInitializingEventHandler ResponderUpdatedInitializing;
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CadXBus_InitializingEventHandler(bool isInitializing);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CadXBus_CallUpdatedEventHandler(string callData);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CadXBus_ResponderUpdatedEventHandler(string responderData);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CadXBus_CallUpdatedInitializingEventHandler(string callData, string callNumber);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CadXBus_ResponderUpdatedInitializingEventHandler(string responderData, string responderID);
}
