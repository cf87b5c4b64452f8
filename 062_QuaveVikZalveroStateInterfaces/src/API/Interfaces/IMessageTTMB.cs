/*
 * Defines the TTMB routing fields for a message. It starts with the same correlation, ORI and
 * mnemonic fields as the FoxTalk interface, under the same DispIds 1 to 3. It then adds a TTMB
 * message type and fields for unit, personnel and sending agency. All are strings, and the
 * interface is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F1F79422-E834-438F-AF9A-A74C53AB6CAA")]
    public interface IMessageTTMB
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
        String TTMBMessageType
        { get; set; }

        [DispId(5)]
        String UnitID
        { get; set; }

        [DispId(6)]
        String PersonnelID
        { get; set; }

        [DispId(7)]
        String SendingAgency
        { get; set; }

    }

}
