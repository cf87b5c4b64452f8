/*
 * Defines the TTMB-specific request operations, with the same shape and DispIds as the FoxTalk
 * interface. The only difference is that a MessageTTMB is queued.
 */
using System;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("AFB30B00-E769-4C67-9FD6-5F1A255C2295")]
    public interface IProtocolTTMB
    {
        /// <summary>
        /// Returns false on failure, with the reason in errorMessage.
        /// </summary>
        [DispId(1)]
        bool PutRequestOnQueue([In] MessageTTMB message, out String errorMessage);

        [DispId(2)]
        int ReturnYearsQueryStored();

        [DispId(3)]
        bool DelayOffset([In] int offsetInterval);

        [DispId(4)]
        String ReturnCorrelationID();

        [DispId(5)]
        String ReturnShutdownMessage();
    }

}
