/*
 * Defines the FoxTalk-specific request operations. It queues a MessageFoxTalk, reads a stored
 * years-of-query count and a shutdown message, gets a correlation ID and applies a delay offset.
 */
using System;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("737EC210-0102-4782-B162-27F9C4C83F70")]
    public interface IProtocolFoxTalk
    {
        /// <summary>
        /// Returns false on failure and passes the reason back through errorMessage.
        /// </summary>
        [DispId(1)]
        bool PutRequestOnQueue([In] MessageFoxTalk message, out String errorMessage);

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
