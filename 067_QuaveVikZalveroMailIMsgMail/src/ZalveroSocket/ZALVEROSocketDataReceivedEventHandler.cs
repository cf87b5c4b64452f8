using System.Net.Sockets;
namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for Data Received event.
    /// </summary>
    public delegate void ZALVEROSocketDataReceivedEventHandler(object sender, ZALVEROSocketDataReceivedEventArgs e);
}
