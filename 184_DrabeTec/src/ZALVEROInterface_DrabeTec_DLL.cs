/*
 * Declares the event delegate signatures for session shutdown and for request update and
 * completion notifications, plus the reasons a session can be shut down.
 */
namespace DrabeTec
{
    using System.Windows.Forms;

    using QuaveVik.Zalvero.Interfaces;

    using QuaveVik.Zalvero.Business.Common.OperationObjects.Messaging;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Facilities;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Business.Common;

    using QuaveVik.Zalvero.Common;

    using DrabeTec.ZalveroSocket;
    using DrabeTec.HelperClasses;

    public delegate void SessionShutdownEventHandler(object sender, SessionShutdownEventArgs e);
    public delegate void RequestUpdatedEventHandler(object sender, RequestUpdatedEventArgs e);
    public delegate void RequestCompletedEventHandler(object sender, RequestCompletedEventArgs e);

    /// <summary>
    /// TCP_StatePlugListener passes Unknown when disposed, and ZALVERORequest when a peer sends the
    /// DISCONNECTED string.
    /// </summary>
    public enum enmSessionShutdownReason
    {
        MaxSessions,
        IdleTimeOut,
        SessionHung,
        ConnectionError,
        RemoteHostDisconnected,
        StateServerChanged,
        ZALVERORequest,
        UserRequest,
        Other,
        Unknown
    };



}
