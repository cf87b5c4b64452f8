/*
 * Defines the basic message shape: a type, a key and a body, all as strings. ComVisible(false)
 * keeps the interface out of the exported COM type library.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("4D6B69EE-AA99-4004-9365-45FCDC720FBC")]
    public interface IMessage
    {
        [DispId(1)]
        String MessageType
        { get; set; }

        [DispId(2)]
        String MessageKey
        { get; set; }

        [DispId(3)]
        String Message
        { get; set; }
    }

}
