using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using VelnoLix.HelperClasses;
using VelnoLix.Forms;
using VelnoLix.Events;
using VelnoLix.TN3270_Terminal;

namespace VelnoLix.Classes
{
    /// <summary>
    /// Wraps one accepted socket: sends data, framed or not, and runs a listener thread that raises
    /// ZALVEROSocketDataReceived for each receive that holds more than leading zero bytes.
    /// </summary>
    public class ZALVEROSocketClient
    {
        private Socket m_socket = null;
        private byte[] m_byBuff;
        /// <summary>
        /// Byte count of the last Receive call; it and m_byBuff are only written by the listener
        /// thread.
        /// </summary>
        private int m_byBuffLen = 0;


        public readonly int ZALVEROClientNumber;
        private bool m_StopZALVEROClient = false;
        private int ZALVEROSendCounter = 0;
        private int ZALVEROReceiveCounter = 0;
        private Thread m_clientListenerThread;
        /// <summary>
        /// Set when the peer closes, when an unexpected socket error ends listening, or by
        /// SocketListenerStop, so an owner can drop this client.
        /// </summary>
        private bool m_markedForDeletion = false;

        public bool MarkedForDeletion
        {
            get { return m_markedForDeletion; }
        }
        public ZALVEROSocketClient(Socket sock)
        {
            m_socket = sock;
            this.ZALVEROClientNumber = 0;
        }
        public ZALVEROSocketClient(Socket sock, int clientNumber)
        {
            m_socket = sock;
            this.ZALVEROClientNumber = clientNumber;
        }
        /// <summary>
        /// SocketListenerStop does nothing once the socket is null, so running it here after an
        /// explicit stop is harmless.
        /// </summary>
        ~ZALVEROSocketClient()
        {
            this.SocketListenerStop();
        }
        public Socket Sock
        {
            get
            {
                return m_socket;
            }
        }
        public void Send(bool blnAddDelims)
        {
            // Sends one zero byte; removeExtraLines adds CR LF to it, so three bytes go out, or
            // five with record delimiters.
            Send(new byte[1], blnAddDelims);
        }
        public void Send(string strData, bool blnAddDelims)
        {
            // ASCIIEncoding turns every non-ASCII character into '?'.
            byte[] bytData = new ASCIIEncoding().GetBytes(strData);
            Send(bytData, blnAddDelims);
        }
        public void Send(byte[] bytData, bool blnAddDelims)
        {
            this.ZALVEROSendCounter++;

            frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.ZALVEROMessageSent);

            // The log gets the bytes before line cleanup, so it can differ from what goes on the
            // wire.
            LogFileHelper.writeLog(bytData, bytData.Length, this.ZALVEROSendCounter, LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_SEND, this.ZALVEROClientNumber);

            byte[] sendData = this.removeExtraLines(bytData);
            //Send the bytData to the ZALVERO
            if (blnAddDelims)
                m_socket.Send(AddRecordDelims(sendData));
            else
                m_socket.Send(sendData);
        }
        /// <summary>
        /// Wraps the payload between an STX byte (2) and an ETX byte (3); a 3-byte payload becomes
        /// 5 bytes. Payload bytes are copied unchanged.
        /// </summary>
        private byte[] AddRecordDelims(byte[] in_Buffer)
        {
            byte[] b = new byte[in_Buffer.Length + 2];   //2 bytes, 1 at start & 1 at end.

            b[0] = 2;
            for (int i = 0; i < in_Buffer.Length; i++)
            {
                b[i + 1] = in_Buffer[i];
            }
            b[b.Length - 1] = 3;
            return b;
        }
        /// <summary>
        /// This routine looks for instances where multiple carraige returns are in a row
        /// and eliminates any extras.
        /// </summary>
        /// <param name="originalData">the data you want to strip lines from</param>
        /// <returns>the stripped data</returns>
        private byte[] removeExtraLines(byte[] originalData)
        {
            //convert everything to a string and split on NEW LINE
            string orig = System.Text.Encoding.ASCII.GetString(originalData);
            char[] r = { '\r', '\n' };
            string rn = r[0].ToString() + r[1].ToString();
            // Splits only on CR LF, so a lone CR or LF stays inside its line. Every line is
            // written back with CR LF, so the result always ends in a line break.
            string[] parsedReceived = orig.Split(new string[] { rn }, StringSplitOptions.None);
            StringBuilder sb = new StringBuilder();
            int iConsectiveBlanks = 0;
            foreach (string sTest in parsedReceived)
            {
                string sTest2 = sTest;

                // The page prompt is blanked, not removed, so it counts toward the blank-line
                // limit below.
                if (sTest2.Trim() == "P/N      PRESS ENTER FOR NEXT PAGE")
                {
                    sTest2 = "";
                }

                // drop the terminal header line of every page after the first.
                if (sTest2.Contains("TERMINAL"))
                {
                    // e.g. "TERMINAL ABC PAGE 2" splits into four tokens; the first must be
                    // TERMINAL and the last two PAGE and a number above 1. Page 1 headers are
                    // kept.
                    string[] tParse = sTest2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    int page;
                    if ((tParse.Length > 1) && (tParse[0] == "TERMINAL") && (tParse[tParse.Length - 2] == "PAGE") &&
                        (int.TryParse(tParse[tParse.Length - 1], out page)) && (page > 1))
                    {
                        sTest2 = "";
                    }
                }

                // At most two blank lines in a row survive; e.g. five blank lines in a row leave
                // two. Whitespace-only lines are written as they are.
                if (sTest2.Trim().Length == 0)
                {
                    if (iConsectiveBlanks < 2)
                        sb.AppendLine(sTest2);
                    iConsectiveBlanks++;
                }
                else
                {
                    sb.AppendLine(sTest2);
                    iConsectiveBlanks = 0;
                }
            }
            return new ASCIIEncoding().GetBytes(sb.ToString());
        }
        /// <summary>
        /// Creates a separate thread for this object to receive data on
        /// </summary>
        public void StartZALVEROSocketListener()
        {
            // With no socket nothing is logged and no thread starts.
            if (m_socket != null)
            {
                LogFileHelper.writeTCPConnectionToLog(
                    (IPEndPoint)m_socket.LocalEndPoint
                    , LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_RECEIVE, 0);
                LogFileHelper.writeTCPConnectionToLog(
                    (IPEndPoint)m_socket.RemoteEndPoint
                    , LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_SEND, 0);

                // Each Receive reads at most 4096 bytes; a longer message arrives as several data
                // events, each raised on its own.
                m_byBuff = new byte[4096];
                m_byBuffLen = 0;

                // A new Thread is a foreground thread, so while it is running it keeps the process
                // alive.
                m_clientListenerThread = new Thread(new ThreadStart(this.SocketListenerStart));
                m_clientListenerThread.Name = "ZALVEROServerSocketListenerThread";
                m_clientListenerThread.Start();
            }
        }

        /// <summary>
        /// Listens for data received from the ZALVERO
        /// </summary>
        private void SocketListenerStart()
        {
            while (!m_StopZALVEROClient)
            {
                try
                {
                    //Recieve the data
                    m_byBuffLen = m_socket.Receive(m_byBuff);
                    // Receive returns zero only when the peer has closed the connection.
                    if (m_byBuffLen > 0)
                    {
                        this.ZALVEROReceiveCounter++;

                        //Filter out the 0's, which come in as heart beats
                        byte[] finalBuff;
                        // Only zero bytes at the start count as heartbeats; zeros later in the
                        // buffer are passed on as data. e.g. 00 00 41 42 logs 2 heartbeats and
                        // delivers 41 42.
                        int intZeroCount = 0;

                        //Check for any 0's at the beginning of the buffer, which come in as heart beats
                        while ((intZeroCount < m_byBuffLen) && (m_byBuff[intZeroCount] == 0)) { intZeroCount++; }

                        //Build the log string for the heart beats received.
                        if (intZeroCount > 0)
                        {
                            StringBuilder s = new StringBuilder();
                            if (intZeroCount > 1)
                                s.AppendFormat("Received {0} Heartbeats from ZALVERO", intZeroCount);
                            else
                                s.Append("Received Heartbeat from ZALVERO");
                            byte[] btReceived = Terminal_Constants.charToByte(s.ToString().ToCharArray());

                            frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.ZALVEROMessageReceived);

                            LogFileHelper.writeLog(btReceived, btReceived.Length, this.ZALVEROReceiveCounter, LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_RECEIVE, this.ZALVEROClientNumber);
                        }

                        // A buffer of nothing but zero bytes raises no data event.
                        if (intZeroCount < m_byBuffLen)
                        {
                            finalBuff = new byte[m_byBuffLen - intZeroCount];
                            Array.Copy(m_byBuff, intZeroCount, finalBuff, 0, finalBuff.Length);

                            frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.ZALVEROMessageReceived);

                            // m_byBuffLen still counts the leading zero bytes, so finalBuff.Length
                            // is the length passed on.
                            LogFileHelper.writeLog(finalBuff, finalBuff.Length, this.ZALVEROReceiveCounter, LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_RECEIVE, this.ZALVEROClientNumber);
                            this.dataReceived(finalBuff, finalBuff.Length);
                        }
                    }
                    else
                    {
                        //the connection has terminated.  
                        this.m_StopZALVEROClient = true;
                        m_markedForDeletion = true;
                    }
                }
                catch (SocketException ex)
                {
                    switch (ex.SocketErrorCode)
                    {
                        // WouldBlock and TimedOut leave the loop running and Receive is called
                        // again; any other SocketException ends listening and marks the client for
                        // deletion.
                        case SocketError.WouldBlock: 
                            break;
                        case SocketError.TimedOut: 
                            break;
                        default:
                            m_StopZALVEROClient = true;
                            m_markedForDeletion = true;
                            LogFileHelper.writeToErrorLog(ex.ToString(),
                            "Err",
                            "ZALVEROSocketClient.SocketListenerStart",
                            ex.ErrorCode,
                            ex.Message + " - SocketError");
                            break;
                    }
                }
            }
        }
        public void SocketListenerStop()
        {
            if (m_socket != null)
            {
                // The flag is only seen between receives; Join gives the listener up to one second
                // before the socket is shut down and closed anyway.
                this.m_StopZALVEROClient = true;

                if (m_clientListenerThread != null)
                {
                    m_clientListenerThread.Join(1000);
                    m_clientListenerThread = null;
                }
                //Shutdown and close the connection
                if (m_socket.Connected)
                {
                    m_socket.Shutdown(SocketShutdown.Both);
                }

                m_socket.Close();
                m_socket = null;
                m_markedForDeletion = true;
            }
        }
        /// <summary>
        /// Raised on the listener thread, not the UI thread, so handlers that touch forms must
        /// marshal to it.
        /// </summary>
        public void dataReceived(byte[] dataBuffer, int dataBufferLength)
        {
            if (ZALVEROSocketDataReceived != null)
            {
                ZALVEROSocketDataReceivedEventArgs e = new ZALVEROSocketDataReceivedEventArgs(dataBuffer, dataBufferLength, this.ZALVEROClientNumber);
                this.ZALVEROSocketDataReceived(this, e);
            }
        }
        /// <summary>
        /// Event for when data is received from the ZALVERO
        /// </summary>
        public event ZALVEROSocketDataReceivedEventHandler ZALVEROSocketDataReceived;
    }

}
