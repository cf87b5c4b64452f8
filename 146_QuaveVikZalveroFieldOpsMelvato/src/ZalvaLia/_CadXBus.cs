/*
 * Declares the COM interface through which .NET code drives an external component: the runtime
 * supplies every member, and each call crosses into COM with strings passed as BSTRs and bools as
 * VARIANT_BOOLs. The members fall into call tools (CT prefix), responder tools (RT prefix) and XML
 * queries. The RT members mostly come as a bool RTCan* check and a matching action. The CT members
 * fill record buffers, exposed as the CTr* properties, through CTBuild* and CTAddTo* steps.
 * Outcomes come back as return values and as settable message properties such as CTErrorMsg and
 * CTReasonCannot, so callers read those after a call.
 */
namespace ZalvaLia
{
    /// <summary>
    /// This Guid is the interface ID the runtime asks the COM object for, so it must match the
    /// component's; changing it makes every cast to this interface fail. ComImport means no managed
    /// class implements it, and with no InterfaceType attribute it defaults to a dual interface:
    /// the IUnknown and IDispatch slots come first, then the members below in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.Guid("90A249C2-8B4B-46F5-B561-079FDE83EF76")]
    [System.Runtime.InteropServices.ComImport]
    public interface _CadXBus
    {
        /// <summary>
        /// As the first declared member, Initialize takes the first slot after the seven inherited
        /// IUnknown and IDispatch slots. The default of 20 for InitializeInterval is compiled into
        /// each C# call site, so a caller that omits it passes 20, and changing the default here
        /// affects only code compiled afterwards. Both intervals are 32-bit ints passed by value;
        /// UserID and ActivateKey go over as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001F)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize([System.Runtime.InteropServices.In] int PollingInterval, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActivateKey, [System.Runtime.InteropServices.In] int InitializeInterval = 20);

        /// <summary>
        /// Like every void member here, the void hides the COM HRESULT. The runtime turns a failing
        /// HRESULT into a thrown exception, usually a COMException, so a failure reaches the caller
        /// only as an exception and never as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030025)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartProcessing();

        /// <summary>
        /// Takes and returns nothing, so its effect is visible only through later calls on the same
        /// object. It keeps its slot right after StartProcessing; moving any member above ShutDown
        /// shifts the slots of every member after it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030026)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTSetUpCallTools();

        /// <summary>
        /// Releases only what the component holds for the call tools. The .NET wrapper for the COM
        /// object lives on until it is released on the .NET side, so this call alone does not end
        /// the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030027)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTDisposeCallTools();

        /// <summary>
        /// The responder-tools set-up, declared like CTSetUpCallTools: no arguments, and only a
        /// thrown exception reports a failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003002A)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTSetUpResponderTools();

        /// <summary>
        /// The responder-tools counterpart of CTDisposeCallTools, with the same void, argument-free
        /// shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003002B)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTDisposeResponderTools();
        
        /// <summary>
        /// The getter and setter share one DispId, and IDispatch tells them apart by invoke kind,
        /// while each accessor has its own vtable slot. Because the property is writable, a caller
        /// can blank it before a call and read it afterwards, so that anything found there came
        /// from that call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001A)]
        string CTErrorMsg { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x6803001A)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x6803001A)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Shaped like CTErrorMsg: a settable BSTR under a single DispId for both accessors, which
        /// is read back after CT calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030019)]
        string CTInfoMsg { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030019)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030019)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A read-write BSTR on the responder side. Values pass as plain strings, so any format
        /// rule belongs to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030004)]
        string RTUnitType { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030004)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030004)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Read-write BSTR; a null .NET string is sent as a null BSTR, which is not the same as an
        /// empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030001)]
        string RTOfficerID { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030001)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030001)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The responder-side reason string, declared exactly like CTReasonCannot further down:
        /// read-write, BSTR, one DispId for both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030000)]
        string RTReasonCannot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030000)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x68030000)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The three bools default to true, false and false. For example, CTSetActiveCall(num)
        /// passes UpdateData true, NewCall false and AllowMissingControlRecord false. A C# caller
        /// can set only the last flag by using named arguments instead of passing all three.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003002D)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTSetActiveCall([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] bool UpdateData = true, [System.Runtime.InteropServices.In] bool NewCall = false, [System.Runtime.InteropServices.In] bool AllowMissingControlRecord = false);

        /// <summary>
        /// The first of the RTCan* checks. Each returns a VARIANT_BOOL, which is surfaced as a .NET
        /// bool, and takes no arguments, so it judges state the component already holds, such as
        /// the active responder set through RTSetActiveResponder.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030053)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanArrive();

        /// <summary>
        /// Check paired by name with RTArriveAtHos; a false result is the cue to read the
        /// responder-side message or reason properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030054)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanArriveAtHos();

        /// <summary>
        /// Pairs by name with RTClear. RTClear also returns a bool of its own, so the outcome of
        /// the action can be tested as well as the check.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030058)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanClear();

        /// <summary>
        /// No-argument check paired with RTClearAlarm.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030059)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanClearAlarm();

        /// <summary>
        /// No-argument check paired with RTClearHos.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003005A)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanClearHos();

        /// <summary>
        /// Paired with RTClearPanic; together with RTCanSoundPanic and RTSoundPanic it covers both
        /// directions of the panic state.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003005D)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanClearPanic();

        /// <summary>
        /// No-argument check paired with RTClearStateHit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003005E)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanClearStateHit();

        /// <summary>
        /// Unlike RTDispatch it takes no call number, so the check cannot depend on which call a
        /// later RTDispatch names.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030060)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanDispatch();

        /// <summary>
        /// No-argument check paired with RTEnroute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030061)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanEnroute();

        /// <summary>
        /// No-argument check paired with RTPutInQuarters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030064)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanPutInQuarters();

        /// <summary>
        /// No-argument check paired with RTPutInService.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030066)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanPutInService();

        /// <summary>
        /// The check for RTRecordGasOdometer, despite the shorter name. It takes neither of the
        /// values that member receives, so it cannot validate them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030068)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanRecordGas();

        /// <summary>
        /// No-argument check paired with RTSoundPanic.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030070)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanSoundPanic();

        /// <summary>
        /// The first RT action. A void action such as this reports nothing back, so calling its
        /// RTCan* check first is the only way this interface offers to learn in advance whether it
        /// applies.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030072)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTArrive();

        /// <summary>
        /// Void action paired with RTCanArriveAtHos; a failure comes only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030073)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTArriveAtHos();

        /// <summary>
        /// One of only two RT actions that return a bool (the other is RTRecordGasOdometer), so a
        /// caller can learn from the result whether the clear took effect instead of relying on
        /// RTCanClear alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030077)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTClear();

        /// <summary>
        /// Void action paired with RTCanClearAlarm.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030078)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTClearAlarm();

        /// <summary>
        /// Void action paired with RTCanClearHos.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030079)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTClearHos();

        /// <summary>
        /// Void action undoing RTSoundPanic, paired with RTCanClearPanic.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003007C)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTClearPanic();

        /// <summary>
        /// Void action paired with RTCanClearStateHit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003007D)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTClearStateHit();

        /// <summary>
        /// The only RT status action that names a call. The callNum is a BSTR and is passed through
        /// unchanged, so matching it against a call is up to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003007F)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTDispatch([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum);

        /// <summary>
        /// Void action paired with RTCanEnroute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030080)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTEnroute();

        /// <summary>
        /// Void action paired with RTCanPutInQuarters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030083)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTPutInQuarters();

        /// <summary>
        /// Void action paired with RTCanPutInService.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030085)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTPutInService();

        /// <summary>
        /// Gas and Odometer arrive as strings rather than numbers, so parsing and range checks, if
        /// any, happen inside the component. The bool result is the only success signal in the
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030087)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTRecordGasOdometer([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Gas, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Odometer);

        /// <summary>
        /// Date, time and seconds are three separate strings, each defaulting to an empty string.
        /// For example, RTResponderInitArrive(num) sends SkipConfirmation false, three empty BSTRs
        /// and bNewCall false. Empty strings are sent as empty BSTRs, not null ones.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003008A)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTResponderInitArrive([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] bool SkipConfirmation = false, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ArriveDate = "", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ArriveTime = "", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ArriveSecond = "", [System.Runtime.InteropServices.In] bool bNewCall = false);

        /// <summary>
        /// Void action paired with RTCanSoundPanic.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003008E)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTSoundPanic();

        /// <summary>
        /// The return value is marshalled from a BSTR to a .NET string. It has the same string type
        /// that RTSetActiveResponder takes as its ResponderID, which lets the result of a lookup be
        /// passed on there.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030091)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string RTGetPoliceResponderByOfficerID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PoliceID);

        /// <summary>
        /// UpdateData defaults to true, so RTSetActiveResponder(id) passes true. The RTCan* checks
        /// take no responder, so the responder chosen here is the one they can act on.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030092)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTSetActiveResponder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ResponderID, [System.Runtime.InteropServices.In] bool UpdateData = true);
        
        /// <summary>
        /// The members after ShutDown (those that 076 calls) come last, so the slots above keep their
        /// places.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x600300AB)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShutDown();

        /// <summary>
        /// The Query members answer in XML, each record an element whose children are its fields in capitals with
        /// the text in a Value attribute (as the MDB records are written). QueryCallForService needs the call tools
        /// set up, and gives the call under MDBCall/DispatchRec, or an empty string when there is no such call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030020)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryCallForService([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ReasonText, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DispatchedDateTime);

        /// <summary>
        /// The Involvement queries: the call parties, call vehicles and calls (by address) that hold every
        /// value given, at most ListLimit of them (0: all).
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030021)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryPerson([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FirstName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MiddleName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LastName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Age, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string BirthDate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Sex, [System.Runtime.InteropServices.In] short ListLimit);

        /// <summary>
        /// Ten address strings plus a short ListLimit. Because the limit is 16-bit, the largest cap
        /// is 32767, and 0 removes the cap. AddressRadius is a string too, so its unit and format
        /// are the component's.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030022)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryPremise([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StreetName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StreetNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StreetPreDir, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StreetPostDir, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StreetCategory, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string City, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string State, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Zip, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AptNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AddressRadius, [System.Runtime.InteropServices.In] short ListLimit);

        /// <summary>
        /// Fourteen string filters precede ListLimit and are matched by position, so swapping two
        /// arguments of the same type compiles without error. Named arguments in C# guard against
        /// that. Dates are strings whose format the component decides.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030023)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string QueryVehicle([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegNumber, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegState, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegCategory, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Make, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Model, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Year, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VIN, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Color, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SecondaryColor, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegEffectiveDate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegExpirationDate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegCounty, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegTownCode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ItemCategory, [System.Runtime.InteropServices.In] short ListLimit);

        /// <summary>
        /// Checks a duty change at a given date and time without the duty code. RTChangeDuty takes
        /// the same ChangeDate and ChangeTime plus a code and seconds, so pass the same values to
        /// both.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030057)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RTCanChangeDuty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChangeDate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChangeTime);

        /// <summary>
        /// The four trailing strings default to empty. For example, RTChangeDuty(code, d, t, s)
        /// sends empty BSTRs for Location, Comments, Casenum and CurJurisdiction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030076)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTChangeDuty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DutyCode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChangeDate, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChangeTime, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ChangeSecond, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Location = "", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Comments = "", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Casenum = "", [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurJurisdiction = "");

        /// <summary>
        /// Argument-free void action. Its pairing with RTSetOutOfVehicle holds only by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030093)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTSetBackInVehicle();

        /// <summary>
        /// The opposite of RTSetBackInVehicle by name; void with no arguments, so only an exception
        /// reports a failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030094)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RTSetOutOfVehicle();

        /// <summary>
        /// Why the last CTCan* member said no.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001B)]
        string CTReasonCannot { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x6803001B)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0x6803001B)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The call tools' record buffers. CTrDISPATCH is the call header; each CTBuild* member readies its
        /// buffer (or, for a List, the packet's records) for the header's call, and CTAddTo* writes what was built.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030005)]
        ZalveroRecordObjectsMps.recDispatch CTrDISPATCH { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x68030005)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Like the other CTr* buffers, this is read-only: only a getter is declared, returning a
        /// COM interface pointer wrapped for .NET. The buffer object can be changed through its own
        /// members but cannot be replaced here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030006)]
        ZalveroRecordObjectsMps.recCallloc CTrCallLoc { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x68030006)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Read-only buffer, filled by CTBuildCallNarr and written by CTAddToCallNarrTable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030007)]
        ZalveroRecordObjectsMps.recCallnarr CTrCALLNARR { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x68030007)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Read-only buffer, filled by CTBuildCallPrty or CTBuildCallPrtyList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030008)]
        ZalveroRecordObjectsMps.recCallprty CTrCALLPRTY { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x68030008)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Read-only buffer, filled by CTBuildCallVeh or CTBuildCallVehList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030009)]
        ZalveroRecordObjectsMps.recCallveh CTrCALLVEH { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x68030009)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Read-only buffer whose contents CTAddToOpenCallTable writes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000A)]
        ZalveroRecordObjectsMps.recOpenCall CTrOpenCall { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x6803000A)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Read-only buffer, filled by CTBuildPouDisp and written by CTAddToPouDispTable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000B)]
        ZalveroRecordObjectsMps.recPoudisp CTrPouDisp { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(0x6803000B)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The call's DISPATCH record buffer; empty, with CTErrorMsg, when there is no such call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003002E)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CTGetDispatchRecord([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum);

        /// <summary>
        /// Its DispatchRecord string has the same type as the result of CTGetDispatchRecord, which
        /// is empty when there is no such call. Testing that result for empty before passing it on
        /// avoids building a header from nothing. The bool result says whether the header was
        /// built.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003002F)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallHeader([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DispatchRecord);

        /// <summary>
        /// Takes no arguments, so it works from the header that CTBuildCallHeader set up. Its bool
        /// result should decide whether CTAddToCallLocTable is worth calling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030030)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallLoc();

        /// <summary>
        /// Writes what CTBuildCallLoc built into CTrCallLoc. It returns nothing, so a failed write
        /// shows only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030031)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToCallLocTable();

        /// <summary>
        /// Builds the narrative buffer for the header's call; the bool result is the only sign that
        /// something was built.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030032)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallNarr();

        /// <summary>
        /// Writes the narrative that CTBuildCallNarr prepared; void, so any failure is an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030033)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToCallNarrTable();

        /// <summary>
        /// The single-record path for parties. CTBuildCallPrtyList is the packet path, and both
        /// feed CTAddToCallPrtyTable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030034)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallPrty();

        /// <summary>
        /// The Lists take the parties and vehicles of a ClosedCallForService packet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030035)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallPrtyList([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CallData);

        /// <summary>
        /// Writes whatever the last party build left, whether from CTBuildCallPrty or
        /// CTBuildCallPrtyList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030036)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToCallPrtyTable();

        /// <summary>
        /// The single-record path for vehicles, alongside CTBuildCallVehList; the bool result
        /// reports whether the buffer was readied.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030037)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallVeh();

        /// <summary>
        /// Takes the packet as one BSTR, so its whole structure is parsed by the component. The
        /// bool result is the only sign of whether it held usable vehicles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030038)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildCallVehList([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CallData);

        /// <summary>
        /// Writes whatever the last vehicle build left, from either CTBuildCallVeh or
        /// CTBuildCallVehList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030039)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToCallVehTable();

        /// <summary>
        /// Takes no arguments and returns nothing, so it can only write state the component already
        /// holds, and any failure surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003A)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToOpenCallTable();

        /// <summary>
        /// Readies the CTrPouDisp buffer and returns whether it succeeded, ahead of
        /// CTAddToPouDispTable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003B)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTBuildPouDisp();

        /// <summary>
        /// Writes what CTBuildPouDisp readied; void, so any failure is an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003C)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTAddToPouDispTable();

        /// <summary>
        /// A false result is explained in CTReasonCannot. Pass the same callNum and ActionCode to
        /// CTHangCall, since the check covers only the pair it was given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003D)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTCanHangCall([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActionCode);

        /// <summary>
        /// Void, so unlike CTHangUpCall it gives back no 1 or 0. Run CTCanHangCall first to learn
        /// whether the action applies.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003E)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CTHangCall([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ActionCode);

        /// <summary>
        /// Closes the call: 1 when it is hung up, 0 when not (CTErrorMsg or CTReasonCannot tells why).
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003F)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CTHangUpCall([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum, [System.Runtime.InteropServices.In] bool Confirm = false);

        /// <summary>
        /// As the last member, it holds the last vtable slot, and any new member goes after it so
        /// that earlier slots keep their places. It returns only a bool, so unlike
        /// CTGetDispatchRecord it hands back no record text through its signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030040)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CTGetClosedDispatchRecord([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string callNum);
    }
}
