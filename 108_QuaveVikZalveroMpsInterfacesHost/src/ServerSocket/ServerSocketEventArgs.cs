using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket
{
    /// <summary>
    /// What AsyncServer reports with each of its events: the kind of activity, the server, the remote end point
    /// and the text of the event.
    /// </summary>
    public class ServerErrorEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ReceivedMsg { get; set; }
    }

    public class ServerDataSentEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string SentMsg { get; set; }
    }

    public class ServerStatusEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string StatusMsg { get; set; }
    }

    public class ServerListeningEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public bool IsListening { get; set; }
    }

    public class ClientConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
    }

    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
    }

    /// <summary>
    /// One client connection's receive state: its socket, the read buffer and the text gathered until a whole
    /// delimited message is there.
    /// </summary>
    public class SocketPacket
    {
        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            CurrentSocket = socket;
            RemoteEndPoint = remoteEndPoint;
        }

        public Socket CurrentSocket;
        public EndPoint RemoteEndPoint;
        public byte[] dataBuffer = new byte[2048];
        public StringBuilder sb = new StringBuilder();
        // Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        public Decoder byteDecoder = new UnicodeEncoding(false, false).GetDecoder();
    }
}
