using System.Net;
using System.Net.Sockets;
using System.Text;

namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket
{
    /// <summary>
    /// Socket packet object.
    /// </summary>
    public class SocketPacket
    {
        #region Private Fields

        /// <summary>
        /// The socket this packet's buffer belongs to. ReceiveCallback takes it back from the async
        /// state so it can end and re-post the receive on the same connection.
        /// </summary>
        private Socket currentSocket;

        #endregion

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="SocketPacket"/> class.
        /// </summary>
        /// <param name="socket">The socket.</param>
        /// <param name="remoteEndPoint">The remote end point.</param>
        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            // Only the socket is kept. The remote end point argument is not stored.
            currentSocket = socket;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Socket holding the current buffer.
        /// </summary>
        public Socket CurrentSocket
        {
            get { return currentSocket; }
            set { currentSocket = value; }
        }
        #endregion

        #region Public Fields
        /// <summary>
        ///InputStream Buffer are stored here 
        /// </summary>
        public StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Receive buffer.
        /// </summary>
        public byte[] dataBuffer = new byte[1024];

        /// <summary>
        /// Keeps a trailing odd byte between reads, so a character split across reads is decoded whole.
        /// </summary>
        public Decoder byteDecoder = new UnicodeEncoding(false, false).GetDecoder();
        #endregion
    }
}
