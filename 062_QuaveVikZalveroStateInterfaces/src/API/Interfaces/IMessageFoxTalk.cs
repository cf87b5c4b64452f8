/*
 * Defines the FoxTalk routing fields a message carries: a correlation ID, the client ORI and
 * mnemonic, and a FoxTalk message type. All are strings, and the interface is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DD7C49C1-E3C1-4FE6-B3F0-09BDA44034E5")]
    public interface IMessageFoxTalk
    {
        [DispId(1)]
        String CorrelationID
        { get; set; }

        [DispId(2)]
        String ClientOri
        { get; set; }

        [DispId(3)]
        String ClientMnemonic
        { get; set; }

        [DispId(4)]
        String FoxTalkMessageType
        { get; set; }
    }

}
