/*
 * A small SMTP client over one TCP connection. SmtpReply splits a reply line into a three-digit
 * code and the text after it, and SmtpRfc821 sends each command with CRLF, then reads the reply
 * and keeps its last line. Connect must come first. Until it succeeds, commands return made-up
 * 997–999 replies instead of throwing, and a failed connect becomes a 421 reply. Auth runs
 * CRAM-MD5, and Data sends a body with dot-stuffing.
 */
#region using

using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

#endregion

namespace Zalvero.RemoteMessage.Client.Service
{
    public class SmtpReply
    {
        readonly int m_ReplyCode;
        readonly string m_Text;

        /// <summary>
        /// Null or empty input gives code 0 and empty text. Input of four characters or fewer is
        /// kept whole as text with code 0. Longer input is split after three characters, so "250
        /// OK" gives code 250 and text " OK", with its leading space.
        /// </summary>
        internal SmtpReply(string a_Reply)
        {
            if (a_Reply == null)
            {
                m_ReplyCode = 0;
                m_Text = String.Empty;

                return;
            }

            if (a_Reply.Length == 0)
            {
                m_ReplyCode = 0;
                m_Text = String.Empty;

                return;
            }

            if (a_Reply.Length <= 4)
            {
                m_ReplyCode = 0;
                m_Text = a_Reply;

                return;
            }

            // If parsing fails, TryParse sets m_ReplyCode to 0, and the whole reply is kept as
            // text.
            bool checkReplyCode = Int32.TryParse(a_Reply.Substring(0, 3), out m_ReplyCode);

            if (!checkReplyCode)
            {
                m_ReplyCode = 0;
                m_Text = a_Reply;

                return;
            }

            m_Text = a_Reply.Substring(3);
        }

        /// <summary>
        /// The stored number is cast directly, so a reply that could not be parsed reports code 0.
        /// </summary>
        public SmtpReplyCode ReplyCode
        {
            get
            {
                return (SmtpReplyCode) m_ReplyCode;
            }
        }

        public String Text
        {
            get
            {
                return m_Text;
            }
        }
    }

    public class SmtpRfc821 : IDisposable
    {
        #region ~Instance Members

        TcpClient networkClient;
        NetworkStream networkStream;
        StreamReader networkReader;
        StreamWriter networkWriter;

        #endregion
        #region ~Properties

        private String server;
        private Int32 port;

        #endregion

        #region Public Methods

        public SmtpRfc821(String server) : this(server, 25)
        {
        }

        public SmtpRfc821(String server, Int32 port)
        {
            this.server = server;
            this.port = port;
        }

        #endregion

        #region ~Private Methods

        private void Send(String message)
        {
            networkWriter.Write(message);
        }

        /// <summary>
        /// A multi-line reply marks each continuation line with a hyphen after the code, as in
        /// "250-SIZE". The loop skips those lines and returns the final "250 OK" line, or null if
        /// the stream ends first.
        /// </summary>
        private String Receive()
        {
            String line = networkReader.ReadLine();

            while (line != null && line.Length > 3 && line[3] == '-')
            {
                line = networkReader.ReadLine();
            }

            return line;
        }

        /// <summary>
        /// A missing connection is reported as a synthetic 997, 998 or 999 reply instead of an
        /// exception, so callers must check ReplyCode. Otherwise the command is sent with CRLF
        /// appended and the whole reply is read, keeping its final line.
        /// </summary>
        private SmtpReply SendMessage(String message)
        {
            if (networkWriter == null)
            {
                Console.WriteLine("Send Message: No network writer.");

                return (new SmtpReply("997 No Network Connection"));
            }

            if (networkReader == null)
            {
                Console.WriteLine("Send Message No network reader.");

                return (new SmtpReply("998 No Network Connection"));
            }

            if (networkStream == null)
            {
                Console.WriteLine("Send Message No network connection.");

                return (new SmtpReply("999 No Network Connection"));
            }

            Send(message + "\r\n");

            return (new SmtpReply(Receive()));
        }

        private void CheckState()
        {
            if (networkStream == null)
            {
                throw new InvalidOperationException("No connection was made to the server.");
            }
        }

        #endregion

        #region ~Public RFC 821 Commands

        /// <summary>
        /// The TcpClient constructor connects synchronously. Any failure, such as an unknown host
        /// or a refused port, is turned into a 421 reply, so callers test ReplyCode rather than
        /// catching exceptions.
        /// </summary>
        public SmtpReply Connect()
        {
            try
            {
                networkClient = new TcpClient(server, port);
            }
            catch (Exception ex)
            {
                return new SmtpReply(String.Format("421 {0}", ex.Message));
            }

            networkStream = networkClient.GetStream();
            networkReader = new StreamReader(networkStream);
            networkWriter = new StreamWriter(networkStream);
            // AutoFlush pushes each Write to the socket at once. Without it, a command could stay
            // buffered while Receive blocks waiting for a reply that never comes.
            networkWriter.AutoFlush = true;

            // The server greeting is read here, so the next command's reply is not confused with
            // it.
            return new SmtpReply(Receive());
        }

        public void Close()
        {
            if (networkReader != null)
            {
                networkReader.Close();
            }
            if (networkWriter != null)
            {
                networkWriter.Close();
            }
            if (networkStream != null)
            {
                networkStream.Close();
            }
        }

        /// <summary>
        /// networkClient is set only by a successful Connect, so both endpoints need one first.
        /// </summary>
        public IPEndPoint LocalEndpoint
        {
            get
            {
                return (IPEndPoint) networkClient.Client.LocalEndPoint;
            }
        }

        public EndPoint RemoteEndpoint
        {
            get
            {
                return (IPEndPoint) networkClient.Client.RemoteEndPoint;
            }
        }

        public void Dispose()
        {
            Close();
        }

        #endregion

        #region ~Public RFC 2821 Commands

        /// <summary>
        /// A CRAM-MD5 exchange. The server's base64 challenge arrives as the reply text, and its
        /// leading space is whitespace that FromBase64String skips. The challenge is HMAC-MD5
        /// hashed with the ASCII password as key, and "user hexdigest" is sent back base64-encoded.
        /// </summary>
        public SmtpReply Auth(String a_User, String a_Password)
        {
            HMACMD5 hash = new HMACMD5();
            ASCIIEncoding strEncoder = new ASCIIEncoding();

            SmtpReply replyAuth = SendMessage("AUTH CRAM-MD5");

            if (replyAuth.ReplyCode != SmtpReplyCode.AuthReadyResponse)
            {
                return replyAuth;
            }

            // The reply message is encoded in MIME format. (RFC 2045)
            // The cover is the same as the "Content-Transfer-Encoding" header
            // in Base64 encoding
            hash.Key = Encoding.ASCII.GetBytes(a_Password);
            hash.ComputeHash(Convert.FromBase64String(replyAuth.Text));

            StringBuilder userPass = new StringBuilder();
            // The 16-byte MD5 digest becomes 32 lowercase hex characters through "x2".
            for (Int32 i = 0; i < hash.Hash.Length; i++)
            {
                userPass.Append(hash.Hash[i].ToString("x2"));
            }
            // Inserting at index 0 twice, first the space and then the user, yields "user digest"
            // in that order.
            userPass.Insert(0, " ");
            userPass.Insert(0, a_User);

            return SendMessage(Convert.ToBase64String(strEncoder.GetBytes(userPass.ToString())));
        }

        /// <summary>
        /// The body is sent only after the server accepts DATA. Otherwise the DATA reply is
        /// returned and nothing else is written.
        /// </summary>
        public SmtpReply Data(String a_Message)
        {
            SmtpReply replyData = SendMessage("DATA");

            if (replyData.ReplyCode != SmtpReplyCode.StartMailInput)
            {
                return replyData;
            }

            // Replace lines starting with one period with two periods
            String data1 = String.Format("\r\n.");

            String data2 = String.Format("\r\n..");

            a_Message = a_Message.Replace(data1, data2);

            Send(a_Message);

            // These two line ends, followed by SendMessage writing "." and CRLF, put the
            // terminating lone-period line after the body.
            networkWriter.WriteLine();
            networkWriter.WriteLine();

            return SendMessage(".");
        }

        public SmtpReply Helo(String a_HostName)
        {
            return SendMessage(String.Format("HELO {0}", a_HostName));
        }

        public SmtpReply Mail(String a_ReversePath)
        {
            // The address is wrapped in angle brackets, as the MAIL and RCPT commands expect a
            // path in that form.
            return SendMessage(String.Format("MAIL FROM: <{0}>", a_ReversePath));
        }

        public SmtpReply Noop()
        {
            return SendMessage("NOOP");
        }

        public SmtpReply Quit()
        {
            return SendMessage("QUIT");
        }
        
        public SmtpReply Rcpt(String a_Recipient)
        {
            return SendMessage(String.Format("RCPT TO: <{0}>", a_Recipient));
        }

        public SmtpReply Rset()
        {
            return SendMessage("RSET");
        }

        public SmtpReply Vrfy(String a_Recipient)
        {
            return SendMessage(String.Format("VRFY {0}", a_Recipient));
        }

        #endregion
    }
}
