/*
 * Defines the lifecycle shared by the state protocols: configure, initialise a session, connect,
 * disconnect and run a status check. It also exposes flags for tracing, debug mode, configuration
 * and connection state. Connect, Disconnect and InitSession report their outcome only as a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Interfaces
{
    [ComVisible(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("25D2D209-D1D3-49B9-85D2-9F734754D93F")]
    public interface IProtocol
    {
        [DispId(1)]
        bool TraceOn
        { get; set; }

        [DispId(2)]
        void Configure();

        /// <summary>
        /// All nine inputs are passed by value in one call, and the bool result is the only sign of
        /// success.
        /// </summary>
        [DispId(3)]
        bool InitSession([In] String disk, [In] String system, [In] bool mpsInstalled, [In] String ownerName, [In] bool fireSys, [In] bool statePolice, [In] bool securityOn, [In] String stateRunning, [In] String departAgency);

        [DispId(4)]
        bool Connect();

        [DispId(5)]
        bool Disconnect();

        /// <summary>
        /// Both state flags have setters, so callers can change them as well as read them.
        /// </summary>
        [DispId(6)]
        bool IsConfigured
        { get; set; }

        [DispId(7)]
        bool IsConnected
        { get; set; }

        /// <summary>
        /// Passes the interface's connection state to the protocol.
        /// </summary>
        [DispId(8)]
        void ZalveroInterfaceConnected([In] bool interfaceConnected);

        [DispId(9)]
        String NoStateHit
        { get; set; }

        [DispId(10)]
        void StartTester();

        [DispId(11)]
        bool StateDebugMode
        { get; set; }

        [DispId(12)]
        void StatusCheck();
    }

}
