using System.Net.Sockets;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for client connected
    /// </summary>
    public delegate void ZALVEROSocketConnectedEventHandler(object sender, ZALVEROSocketConnectedEventArgs e);
    
}
