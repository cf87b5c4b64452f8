using System.Net.Sockets;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// The state of one receive on the switch socket: the socket and the buffer the bytes arrive in.
    /// </summary>
    public class SocketPacket
    {
        public Socket workerSocket;
        public byte[] buffer = new byte[8192];
    }
}
