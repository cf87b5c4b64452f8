namespace ZalvaLia
{
    /// <summary>
    /// The coclass interface: it carries the default interface's GUID and names the class, so
    /// "new CadXBus()" creates a CadXBusClass; its events are those of the source interface __CadXBus.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("90A249C2-8B4B-46F5-B561-079FDE83EF76")]
    [System.Runtime.InteropServices.CoClass(typeof(CadXBusClass))]
    public interface CadXBus : _CadXBus, __CadXBus_Event
    {
    }
}
