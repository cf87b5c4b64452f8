/*
 * Raises CheckedChanged for managed handlers whenever ItemCheckedChanged is called.
 */
namespace JalvoLix
{
    [System.Runtime.InteropServices.Guid("F7821181-0371-499A-A877-89AFED214025")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("JalvoLix.__DoItemEvents\0\0")]
    public partial class DoItemEventsClass : _DoItemEvents, DoItemEvents, __DoItemEvents_Event
    {
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        public virtual void ItemCheckedChanged()
        {
            // With no handler attached, the call returns without doing anything.
            if (CheckedChanged != null)
                CheckedChanged();
        }
    }
}
