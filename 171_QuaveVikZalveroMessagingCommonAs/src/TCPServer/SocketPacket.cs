namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System.Text;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// class SocketPacket
    /// this is used for two purposes.
    /// 1) To act as a wrapper for connection-specific properties.
    /// 2) To act as a buffer store to hold the async read/write data
    ///    until it has all been read.
    /// </summary>
    public class SocketPacket
    {
        /// <summary>
        /// Value that provides a getter and setter for the Socket
        /// </summary>
        private Socket currentSocket;
        /// <summary>
        /// Text gathered across reads for this connection; nothing in this class clears it.
        /// </summary>
        public StringBuilder sb = new StringBuilder(); 
        /// <summary>
        /// One asynchronous read fills at most these 1024 bytes, so longer data arrives over
        /// several reads.
        /// </summary>
        public byte[] dataBuffer = new byte[1024];
        /// <summary>
        /// The client's end point as the accept gave it; a reset socket no longer gives its RemoteEndPoint.
        /// </summary>
        public EndPoint RemoteEndPoint;
        /// <summary>
        /// Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        /// </summary>
        public Decoder byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        /// <summary>
        /// constructor of SocketPacket class
        /// </summary>
        /// <param name="socket">Socket object</param>
        /// <param name="remoteEndPoint">RemoteEndPoint IPEndpoint object</param>
        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            this.currentSocket = socket;            
            this.RemoteEndPoint = remoteEndPoint;
        }

        /// <summary>
        /// Gets or sets the value of CurrentSocket
        /// </summary>
        public Socket CurrentSocket
        {
            get { return this.currentSocket; }
            // Replacing the socket keeps the existing buffer and gathered text.
            set { this.currentSocket = value; }
        }
    }
}
