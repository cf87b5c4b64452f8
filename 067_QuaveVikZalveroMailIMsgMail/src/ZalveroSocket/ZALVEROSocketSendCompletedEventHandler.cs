using System.Net.Sockets;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for Send Completed event.
    /// </summary>
    public delegate void ZALVEROSocketSendCompletedEventHandler(object sender, ZALVEROSocketSendCompletedEventArgs e);
}
