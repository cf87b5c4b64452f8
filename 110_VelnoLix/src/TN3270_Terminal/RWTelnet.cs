/*
 * Runs one TN3270/TN3270E client connection over TCP. A receive thread reads socket data and,
 * while holding a lock on the instance, feeds it through a byte-at-a-time telnet state machine.
 * That machine answers WILL/DO negotiation, handles terminal-type and TN3270E sub-negotiation, and
 * collects 3270 data until IAC EOR before handing it to the stream parser. Once the host's TN3270E
 * sub-negotiation ends with bytes 0x02 0x04, each record starts with a 5-byte header that is read
 * first; it may carry a BIND whose LU name raises LUNameChanged, and may require a response.
 * Outbound data goes through Send, which prefixes a TN3270E header in that mode, while telnet
 * commands then go out raw. disconnect stops the thread, closes the socket and drops the parser
 * and terminal type.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VelnoLix.TN3270_Terminal
{
    using Events;
    using VelnoLix.HelperClasses;

    /// <summary>
    /// One instance serves one connection. The negotiation histories, receive state and TN3270E
    /// flags are instance fields that persist across Receive calls, so a command or record split
    /// between two reads continues where it stopped.
    /// </summary>
    public class RWTelnet
    {

        #region PRIVATE VARIABLES

        // TCP variables.
        private Socket tnSocket;
        /// <summary>
        /// Counts reads that returned data; each value numbers one receive log entry.
        /// </summary>
        private int recvCounter;
        /// <summary>
        /// Counts outbound writes through Send or SendWithNoTN3270HeaderRecord; each value numbers
        /// one send log entry.
        /// </summary>
        private int sendCounter;

        /// <summary>
        /// Accumulates 3270 data bytes between IAC EOR marks across reads. It is sized 4096 in the
        /// constructor, and in the default state any bytes past that size are dropped.
        /// </summary>
        private byte[] buffer3270 = null;
        /// <summary>
        /// Holds the bytes between IAC SB and SE, including the IAC that precedes SE; it is 50
        /// bytes long and further bytes are dropped.
        /// </summary>
        private byte[] subOptionBuffer = null;
        private int inBufLen;
        private int buffer3270Len;
        private int subOptionBufferLen;
        private int tn3270Model;

        private RWTn3270StreamParser tn3270StreamParser;
        /// <summary>
        /// Receive buffer. The static maxBytes is assigned before any instance field initializer
        /// runs, so this is 2048 bytes.
        /// </summary>
        private byte[] m_byBuf = new byte[maxBytes];
        /// <summary>
        /// The WILL/WONT/DO/DONT byte kept while the state machine waits for the option byte that
        /// follows it.
        /// </summary>
        private byte tnCommand;

        /// <summary>
        /// Terminal identity used in terminal-type replies; its model, LU name and PLU name are
        /// filled in by the constructor, by host sub-negotiation and by BIND records.
        /// </summary>
        private TerminalType m_TerminalType = new TerminalType(TerminalType.Term_Types.TYPE_2);
        /// <summary>
        /// Negotiation histories indexed by telnet option. willHistory records WILL replies and
        /// doHistory records every other command, so each reply goes out once until
        /// resetTelnetOptions or SESSION_END clears the entry.
        /// </summary>
        private bool[] willHistory;
        private bool[] doHistory;
        private bool encryption = false;

        private static int maxBytes = 2048;
        /// <summary>
        /// Receive thread, started by connect and joined by disconnect.
        /// </summary>
        private Thread sessionThread;
        /// <summary>
        /// Loop condition for the receive thread; it is set by disconnect, by a zero-byte read and
        /// by socket errors.
        /// </summary>
        private bool m_StopSession;

        /// <summary>
        /// Flags indexed by TN3270E function code 0 to 4. A host request sets flags, and the
        /// function reply lists the ones that are set.
        /// </summary>
        private bool[] TN3270EFunctions = null;
        /// <summary>
        /// True once the 0x02 0x04 TN3270E sub-negotiation has been answered. From then on Send
        /// prefixes headers and inbound records are expected to start with one.
        /// </summary>
        private bool TN3270E_Enhanced = false;
        /// <summary>
        /// Set after each EOR, negotiation command or sub-negotiation end while in TN3270E mode; it
        /// tells processIncomingData to read a header at the next byte.
        /// </summary>
        private bool Need_TN3270E_Header = false;
        /// <summary>
        /// Last inbound header; its NeedToSendResponse and SendResponseHeader decide the reply to
        /// that record.
        /// </summary>
        private TN3270E_Header hdrInRecord = null;
        private TN3270E_Header hdrOutRecord = null;

        private Telnet_State tnState;
        /// <summary>
        /// Sequence number for outbound headers built by Send(byte[]); it is incremented only in
        /// TN3270E mode.
        /// </summary>
        private int TN3270E_ctr = 0;

        // Default SNA LU Name in telnet connection
        private string m_LUName = "";

        /// <summary>
        /// Receive states: TN_DEFAULT collects data, TN_IAC follows an IAC byte, TN_CMD waits for
        /// the option after WILL/WONT/DO/DONT, and TN_SUB_CMD collects sub-negotiation bytes until
        /// SE.
        /// </summary>
        private enum Telnet_State
        {
            TN_DEFAULT = 0,
            TN_IAC = 1,
            TN_CMD = 2,
            TN_SUB_CMD = 3
        }

        #endregion Private Variables

        /// <summary>
        /// Tags log entries and LUNameChanged events; it is -1 when the short constructor is used.
        /// </summary>
        public readonly int SessionNumber = -1;

        #region PROPERTIES

        /// <summary>
        /// Write-only; the value is stored in the encryption field and is not read by the code
        /// here.
        /// </summary>
        protected internal virtual bool Encryption
        {
            set
            {
                encryption = value;
            }
        }

        #endregion

        /// <summary>
        /// Delegates to the full constructor with session number -1 and an empty LU name.
        /// </summary>
        public RWTelnet(RWTn3270StreamParser rwStreamParser, int tn3270Model) : this(rwStreamParser, tn3270Model, -1, "")
        { }

        /// <summary>
        /// Gives the parser the terminal type before any negotiation. The supplied LU name becomes
        /// the terminal type's LU name until the host or a BIND changes it.
        /// </summary>
        public RWTelnet(RWTn3270StreamParser rwStreamParser, int tn3270Model, int sessionNumber, string LUName)
        {
            tn3270StreamParser = rwStreamParser;
            this.tn3270Model = tn3270Model;
            this.SessionNumber = sessionNumber;
            m_LUName = LUName;

            buffer3270 = new byte[4096];
            // Make sure those things are initialized before use!!!
            buffer3270Len = 0;
            subOptionBuffer = new byte[50];   // Init sub option buffer
            subOptionBufferLen = 0;

            tnState = Telnet_State.TN_DEFAULT;        // Default State

            // Model reported until a terminal-type IS or a TN3270E device-type text replaces it.
            m_TerminalType.TerminalModel = "IBM-3278-2-E";
            m_TerminalType.LUName = m_LUName;

            tn3270StreamParser.TermType = m_TerminalType;

            // *** REQUIRED ***  
            resetTelnetOptions();
        }

        // Thread for communication with 3270 server.
        public virtual void  rwTelnetStartThread()
        {
            int bytesRead = 0;

            // Runs until m_StopSession is set. Each Receive blocks for up to maxBytes; a return of
            // 0 means the remote side closed the stream, so the parser client is told
            // DISCONNECTED_BY_REMOTE_HOST and the loop ends.
            while (!m_StopSession)
            {
                try
                {
                    bytesRead = tnSocket.Receive(m_byBuf);

                    if (bytesRead > 0)
                    {
                        // Set received count for logging, and increment status message count. 
                        recvCounter++;
                        frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.StateMessageReceived);

                        // Log the message.
                        LogFileHelper.writeLog(m_byBuf, bytesRead, recvCounter, LogFileHelper.writeLogDataType.TN3270_RECEIVE, SessionNumber);

                        // Processing holds the instance lock, the same lock setSessionData takes,
                        // so those sends don't interleave with the handling of a received block.
                        lock (this)
                        {
                            // Process the incoming 3270 datastream.
                            processIncomingData(m_byBuf, bytesRead);
                        }
                    }
                    else
                    {
                        Set3270StreamParserStatus(RWTnAction_Fields.DISCONNECTED_BY_REMOTE_HOST);
                        m_StopSession = true;
                    }
                }
                catch (SocketException ex)
                {
                    switch (ex.SocketErrorCode)
                    {
                        // Interrupted is raised when the socket is closed under a blocking
                        // Receive. If disconnect has already set the stop flag, only the status is
                        // reported; otherwise the session stops, logs the error and disconnects
                        // itself.
                        case SocketError.Interrupted:
                            if (m_StopSession)
                                Set3270StreamParserStatus(RWTnAction_Fields.DISCONNECTED_BY_REMOTE_HOST);
                            else
                            {
                                m_StopSession = true;

                                // Log Interrupted socket messages.
                                LogFileHelper.writeToErrorLog(ex.ToString(), "Err", "ZALVEROSocketClient.rwTelnetStartThread", ex.ErrorCode, ex.Message + " - SocketError");
                                Set3270StreamParserStatus(RWTnAction_Fields.DISCONNECTED_BY_REMOTE_HOST);
                                disconnect();
                            }
                            break;

                        // WouldBlock and TimedOut leave the flag unchanged, so the loop calls
                        // Receive again.
                        case SocketError.WouldBlock:
                            break;

                        case SocketError.TimedOut:
                            break;

                        // Any other socket error ends the session in the same way as an unexpected
                        // interrupt.
                        default:
                            m_StopSession = true;

                            // Log unspecified socket messages.
                            LogFileHelper.writeToErrorLog(ex.ToString(), "Err", "ZALVEROSocketClient.rwTelnetStartThread", ex.ErrorCode, ex.Message + " - SocketError");
                            Set3270StreamParserStatus(RWTnAction_Fields.DISCONNECTED_BY_REMOTE_HOST);
                            disconnect();
                            break;
                    }
                }
            }
        }

        #region TCP METHODS 

        // Close session on garbage collection.
        ~RWTelnet()
        {
            // The finalizer runs the full disconnect, so a collected instance still stops its
            // thread and closes its socket.
            disconnect();
        }

        // TCP Connect. Called from StreamParser client.
        protected internal virtual void connect(string host, int port)
        {
            // Creates an IPv4 TCP socket, connects, and logs both endpoints before starting the
            // receive thread. On any failure the error is logged and no thread is started.
            try
            {
                tnSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                tnSocket.Connect(host, port);

                // Log out the Local and End points for any connection.
                LogFileHelper.writeTCPConnectionToLog((IPEndPoint)tnSocket.LocalEndPoint, LogFileHelper.writeLogDataType.TN3270_RECEIVE, SessionNumber);
                LogFileHelper.writeTCPConnectionToLog((IPEndPoint)tnSocket.RemoteEndPoint, LogFileHelper.writeLogDataType.TN3270_SEND, SessionNumber);

                // Initiate connection thread after Local and End points have been logged.
                sessionThread = new Thread(new ThreadStart(rwTelnetStartThread))
                                    {
                                        Name = "RWTelnet - No Host/Port"
                                    }; // thread name gives a more clear description during debugging.
                // The thread starts only after the endpoints are logged, so receive log entries
                // follow the connection entries.
                sessionThread.Start();
            }
            catch (Exception e)
            { 
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Connect(1) Exception");
            }
        }

        // TCP Connect. Called from StreamParser client.
        protected internal virtual void connect(string host, int port, string host3270, int port3270)
        {
            // After connecting, this variant writes a leading control sequence before the receive
            // thread starts, so nothing is received before those bytes are sent.
            try 
            {
                tnSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                tnSocket.Connect(host, port);

                // Log out the Local and End points for any connection.
                LogFileHelper.writeTCPConnectionToLog((IPEndPoint)tnSocket.LocalEndPoint, LogFileHelper.writeLogDataType.TN3270_RECEIVE, SessionNumber);
                LogFileHelper.writeTCPConnectionToLog((IPEndPoint)tnSocket.RemoteEndPoint, LogFileHelper.writeLogDataType.TN3270_SEND, SessionNumber);

                // With a target host, each character becomes one byte holding the low 8 bits of
                // the char, followed by the byte 204 and then the port as one byte. The (byte)
                // cast keeps the port's low 8 bits, so host "AB" with port 23 is sent as 65, 66,
                // 204, 23.
                if (host3270 != null)
                {
                
                    int ii = 0;
                    // These bytes go through Send, which adds a TN3270E header only if
                    // TN3270E_Enhanced is already true.
                    byte[] bytBuf = new byte[host3270.Length + 2];   // Extra 2 for separator and port

                    for (ii = 0; ii < host3270.Length; ii++)
                        bytBuf[ii] = (byte)host3270[ii];

                    //Send special command sequence
                    bytBuf[host3270.Length] = 204;
                    bytBuf[host3270.Length + 1] = (byte)port3270;

                    // Send Host and Port Information;
                    Send(bytBuf);
                }
                else
                {
                    // Without a target host, only the single byte 204 is sent.
                    byte[] bytBuf = new byte[1];

                    //Send special command sequence
                    bytBuf[0] = 204;

                    // Send Change Mode Command;
                    Send(bytBuf);
                }

                // Start Communictaions Thread
                sessionThread = new Thread(new ThreadStart(rwTelnetStartThread))
                                    {
                                        Name = "RWTelnet - " + host3270 + " - " + port3270.ToString()  // thread name gives a more clear description during debugging.
                                    };
                sessionThread.Start();
            }
            catch (Exception e)
            { 
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Connect(2) Exception");
            }
        }
      
        // Network Disconnect
        protected internal virtual void disconnect()
        {
            // Stop receiver thread.
            m_StopSession = true;

            // Wait for the thread join to close.
            try
            {
                // Join waits at most 1000 ms, and the reference is dropped either way.
                if (sessionThread != null)
                {
                    sessionThread.Join(1000);    // Wait for thread to join.
                    sessionThread = null;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName + ".SessionThread", -1, e.Message + " - Disconnect(1) Exception");
            }

            try
            {
                if (tnSocket != null)
                {
                    // Shutdown is attempted only while the socket is Connected. Close runs
                    // regardless and the field is then nulled, so Send and
                    // SendWithNoTN3270HeaderRecord skip their writes from then on.
                    if (tnSocket.Connected)
                    {
                        tnSocket.Shutdown(SocketShutdown.Both);
                    }

                    tnSocket.Close();
                    tnSocket = null;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName + ".SocketShutdown", -1, e.Message + " - Disconnect(2) Exception");
            }

            // Reinitialize Variables
            if (tn3270StreamParser != null)
            {
                // With the parser gone, Set3270StreamParserStatus, parse3270InputStream and
                // broadcast3270Message do nothing from here on.
                tn3270StreamParser = null;
            }

            if (m_TerminalType != null)
            {
                m_TerminalType = null;
            }

            // Only the negotiation histories and function flags are rebuilt; tnState,
            // TN3270E_Enhanced, the buffers and the sequence counter keep their values.
            resetTelnetOptions();
            
        }
        
        #endregion

        // Parse TN3270 BIND command.
        private int processBindCommand(int hdrByte, byte[] inBuf, int inBufLen)
        {
            // Reads a BIND image starting at hdrByte, just past the TN3270E header. It requires
            // the first byte to be 0x31, skips 27 bytes to a chain of length-prefixed fields,
            // stores the first field as PLUName, skips the next two and reads the fourth as the LU
            // name, converting each byte with Terminal_Constants.charEBC2ASC. It returns the index
            // of the IAC of the closing IAC EOR so the main loop resumes there.
            int ii = 0;
            int len = 0;
            StringBuilder sb = new StringBuilder();

            //First Byte = 49 always

            int startByte = hdrByte;

            // Not a BIND: nothing is consumed and the caller continues at the same byte.
            if (hdrByte >= inBufLen || inBuf[hdrByte] != 0x31)
            {
                return hdrByte;
            }
            // Example: with the header ending at 5, byte 5 is 0x31 and the PLU length sits at 32.
            // If that length is 8, the name fills bytes 33 to 40 and the next length is at 41.
            hdrByte += 27;  // Move to Primary LU Name

            if (hdrByte >= inBufLen)
            {
                // Truncated BIND: the result is the IAC EOR found by searching from the BIND
                // start, or startByte if this block has none.
                return findIAC_EOR(startByte, inBuf, inBufLen);
            }

            //First get PLU Name
            sb = new StringBuilder();
            len = inBuf[hdrByte];
            hdrByte++;

            if (hdrByte + len >= inBufLen)
            {
                return findIAC_EOR(startByte, inBuf, inBufLen);
            }

            //Length Prepended

            for (ii = 0; ii < len; ii++)
            {
                sb.Append(Terminal_Constants.charEBC2ASC(inBuf[hdrByte]));
                hdrByte++;
            }
           
            m_TerminalType.PLUName = sb.ToString();

            len = inBuf[hdrByte];
            hdrByte++;

            if (hdrByte + len >= inBufLen)
            {
                return findIAC_EOR(startByte, inBuf, inBufLen);
            }

            // This loop and the next only move hdrByte past two fields that are not stored.
            for (ii = 0; ii < len; ii++)
            {
                hdrByte++;
            }

            len = inBuf[hdrByte];
            hdrByte++;

            if (hdrByte + len >= inBufLen)
            {
                return findIAC_EOR(startByte, inBuf, inBufLen);
            }

            for (ii = 0; ii < len; ii++)
            {
                hdrByte++;
            }

            sb = new StringBuilder();
            len = inBuf[hdrByte];
            hdrByte++;

            // Unlike the earlier checks, this one uses >, so the LU name may end exactly at
            // inBufLen.
            if (hdrByte + len > inBufLen)
            {
                return findIAC_EOR(startByte, inBuf, inBufLen);
            }

            for (ii = 0; ii < len; ii++)
            {
                sb.Append(Terminal_Constants.charEBC2ASC(inBuf[hdrByte]));
                hdrByte++;
            }

            // The event fires only when the name differs from the current one, after m_LUName and
            // the terminal type are updated. It runs on the receive thread inside the instance
            // lock.
            if (sb.ToString() != m_LUName)
            {
                m_LUName = sb.ToString();
                m_TerminalType.LUName = sb.ToString();
                if (LUNameChanged != null)
                {
                    LUNameChanged(this, new VelnoLix.Events.LUNameChangedEventArgs(SessionNumber, m_LUName));
                }
            }

            // If no IAC EOR follows, findIAC_EOR returns hdrByte itself, which is the byte after
            // the LU name.
            hdrByte = findIAC_EOR(hdrByte, inBuf, inBufLen);

            return hdrByte;
        }
        
        // Process the incomming Telnet Commands (i.e.  TELNET EOR AREYOUTHERE etc)
        private void processIncomingData(byte[] inBuf, int inBufLen)
        {
            // Walks the block one byte at a time through the Telnet_State machine. Because tnState
            // and the buffers are fields, an IAC sequence or 3270 record cut off at the end of one
            // read is completed on the next.
            int ii = 0;

            // Intercept NVT/Line Mode Data; break it here.
            if (inBuf[0] == 0xff && inBuf[1] == 0xf5)   // 0xff= 377=255, 0xF5 = 245
            {
                // A block starting with IAC 0xF5 skips the state machine: its inBufLen bytes are
                // copied and handed to receiveMessage, which drops those two bytes and broadcasts
                // the rest as text.
                byte[] lineBuf = new byte[inBufLen];
                Array.Copy(inBuf, lineBuf, inBufLen);
                receiveMessage(lineBuf);
                inBufLen = 0;
                return;
            }

            try
            {
                byte tn3270e;
                for (int iLoopControl = ii; iLoopControl < inBufLen; iLoopControl++)
                {
                    // In TN3270E mode the first byte after each record end is a header.
                    // processTN3270EMessageHeader returns where normal processing resumes, which
                    // can be the IAC of the record's IAC EOR when the record body was skipped.
                    if (TN3270E_Enhanced && Need_TN3270E_Header)  //processing Telnet Commands
                    {
                        iLoopControl = processTN3270EMessageHeader(iLoopControl, inBuf, inBufLen);
                        if (iLoopControl >= inBufLen)
                        {
                            return;
                        }
                    }

                    tn3270e = inBuf[iLoopControl];

                    switch (tnState)
                    {
                        case Telnet_State.TN_DEFAULT:
                            // 0xFF (IAC) switches to TN_IAC; every other byte is 3270 data.
                            if (tn3270e == 0xff) // 0xff = 255 IAC
                            {
                                tnState = Telnet_State.TN_IAC; //Telnet commands
                                break;
                            }
                            else
                            {
                                if (buffer3270Len < buffer3270.Length)
                                {
                                    buffer3270[buffer3270Len] = tn3270e;
                                    buffer3270Len++;
                                }
                            }
                            break;
                        case Telnet_State.TN_IAC:
                            switch (tn3270e)
                            {
                                // IAC IAC is an escaped data byte, so a single 0xFF goes into the
                                // 3270 buffer.
                                case 0xff:
                                    buffer3270[buffer3270Len++] = tn3270e;
                                    tnState = Telnet_State.TN_DEFAULT;
                                    break;
                                // IAC EOR (0xEF) ends a record: a non-empty buffer is parsed and
                                // then emptied, so the parser can rely on buffer3270 only during
                                // the call. In TN3270E mode the next byte is then read as a
                                // header.
                                case 0xef:
                                    if (buffer3270Len > 0)
                                    {
                                        parse3270InputStream();
                                    }
                                    buffer3270Len = 0;
                                    tnState = Telnet_State.TN_DEFAULT;

                                    determineNeedForTN3270EHeaderRecord();

                                    break;
                                // The option byte comes next, possibly in the next read.
                                case 0xfb: // WILL 251
                                case 0xfc: // WONT 252
                                case 0xfd: // DO 253
                                case 0xfe: // DONT 254
                                    tnCommand = tn3270e;            //Next byte will be telnet option; break out to get it
                                    tnState = Telnet_State.TN_CMD;          
                                    break;
                                // Sub-negotiation starts with an empty buffer, and the option code
                                // becomes its first byte.
                                case 0xfa: // SB 250
                                    subOptionBufferLen = 0;         //History Buffer
                                    tnState = Telnet_State.TN_SUB_CMD;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case Telnet_State.TN_CMD:
                            processTelnetNegotiation(tnCommand, tn3270e);
                            tnState = Telnet_State.TN_DEFAULT;

                            determineNeedForTN3270EHeaderRecord();

                            break;
                        case Telnet_State.TN_SUB_CMD:
                            // Bytes up to SE (240) are collected, so the buffer ends with the IAC
                            // that preceded SE. For example, IAC SB 18 01 IAC SE leaves 18 01 FF
                            // with length 3.
                            if (tn3270e == 240)                                       // 240=SE
                            {
                                tnState = Telnet_State.TN_DEFAULT;                          //Suboptions processed; reset state
                                processSubOptions(subOptionBuffer, subOptionBufferLen);     //Process commands

                                determineNeedForTN3270EHeaderRecord();
                            }
                            else
                            {
                                if (subOptionBufferLen < subOptionBuffer.Length)
                                {
                                    subOptionBuffer[subOptionBufferLen] = tn3270e;
                                    subOptionBufferLen++;
                                }
                            }
                            break;

                        default:
                            break;

                    } // end switch tnState 
                }
            } 
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processIncomingData Exception");
            }
        }
        
        // Process the incoming TELNET suboptions (TERMTYPE and TN3270E)
        private void processSubOptions(byte[] subOptionBuffer, int subOptionBufferLen)
        {
            // Dispatches on the option byte at index 0 of the collected sub-negotiation.
            int ii;
            StringBuilder sb = new StringBuilder();

            //Responding to TELOPTS (255)
            try
            {
                switch (subOptionBuffer[0]) // First Byte is the telnet option
                {  
                    // Terminal type: sub-command 0x00 (IS) stores the ASCII text from index 2 up
                    // to the trailing 0xFF as TerminalModel, and 0x01 (SEND) replies with
                    // TerminalTypeCommand(false).
                    case 0x18: // 24=TT.Terminal type
                        if (subOptionBuffer[1] == 0x00)                     // 00= IS
                        {
                            sb = new StringBuilder();
                            for (ii = 2; ii < subOptionBufferLen; ii++)
                            {
                                if (subOptionBuffer[ii] == 0xFF)
                                { 
                                    // 0xff ends the terminal type
                                    ii = subOptionBufferLen;
                                }
                                else
                                    sb.Append((char)subOptionBuffer[ii]);
                            }

                            m_TerminalType.TerminalModel = sb.ToString();
                        }
                        else if (subOptionBuffer[1] == 0x01)                //Host is asking for terminal type
                        {
                            Send(m_TerminalType.TerminalTypeCommand(false));
                        }
                        break;
                    // TN3270E: the option byte is stripped, so the handler sees the TN3270E
                    // sub-command at index 0. For 28 08 02 FF it receives 08 02 FF.
                    case 0x28:                                              // 40=TN3270E
                        //do TN3270E processing
                        byte[] byt28data = new byte[subOptionBufferLen - 1];
                        Array.Copy(subOptionBuffer, 1, byt28data, 0, subOptionBufferLen - 1);
                        processTN3270ESubOption(byt28data);
                        break;
                    default:
                        break;                                              // Only Responding to TN3270E and Terminal Type
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processSubOptions Exception");
            }
        }

        // TN3270E Processing
        private void processTN3270ESubOption(byte[] bytTN3270EOption)
        {
            // Handles a TN3270E sub-negotiation in up to five passes, each with its own catch, so
            // an out-of-range index in one pass doesn't stop the later passes. ii starts at 1 and
            // is moved past the function codes when index 0 is 0x03, so the device-type scan below
            // skips them.
            StringBuilder sb = new StringBuilder();
            int ii = 1;
            byte currentOption = 0xFF;
            byte opValue = 0;

            //First do TN3270E
            try
            {
                switch (bytTN3270EOption[0])
                {
                    case 0x03: //FUNCTIONS
                        ii = processTN3270EFunctions(bytTN3270EOption, ii);
                        break;
                    case 0x02: //IS
                        break;
                    case 0x08: //SEND
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270ESubOption(1) Exception");
            }

            try
            {
                // Sub-command 0x08: the LU name is taken from the main form if it is open,
                // TerminalTypeCommand(true) is sent, and nothing else in this method runs.
                if (bytTN3270EOption[0] == 0x08)                                // 8=SEND
                {
                    checkFormMain();
                    Send(m_TerminalType.TerminalTypeCommand(true));
                    return;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270ESubOption(2) Exception");
            }

            try
            {
                // Terminal Subnegotiation
                if (bytTN3270EOption[1] == 0x06)                                //Terminal Subnegotiation
                {
                    // When index 1 is 0x06, index 3 selects the reply and the method returns
                    // afterwards for any value. Codes 0x00, 0x01, 0x02, 0x03 and 0x05 clear the LU
                    // name and resend the terminal type command.
                    switch (bytTN3270EOption[3])
                    {
                        case 0x00:                                        //00=IS   *** Should not see this response from host
                            m_TerminalType.LUName = "";
                            Send(m_TerminalType.TerminalTypeCommand(true));
                            break;
                        case 0x01:                                        //01=SEND
                            m_TerminalType.LUName = "";
                            Send(m_TerminalType.TerminalTypeCommand(true));
                            break;
                        case 0x02:                                        //02=BIND *** Should not see this response from host
                            m_TerminalType.LUName = "";
                            Send(m_TerminalType.TerminalTypeCommand(true));
                            break;
                        case 0x03:                                        //03=UNBIND
                            m_TerminalType.LUName = "";
                            Send(m_TerminalType.TerminalTypeCommand(true));
                            break;
                        case 0x05:                                        //05=SNA_RSP, send this message if we are not connecting to host via LU Name.
                            m_TerminalType.LUName = "";
                            Send(m_TerminalType.TerminalTypeCommand(true));
                            break;
                        // SESSION_END clears both histories for options 0, 25 and 40, so the WONT
                        // below is not suppressed: checkCmdHistory files WONT under doHistory, and
                        // doHistory[40] was just cleared.
                        case 0x06:                                        //06=SESSION_END

                            //Host is ending TN3270E Negotiation; reset those options.
                            willHistory[0] = false;
                            willHistory[25] = false;
                            willHistory[40] = false;

                            doHistory[0] = false;
                            doHistory[25] = false;
                            doHistory[40] = false;

                            sendTelnetCommand(0xfc, 0x28);          // WONT TN3270E
                            break;
                        case 0x07:                                        //07=NAK
                            break;
                        default:
                            break;
                    }
                    return;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270ESubOption(3) Exception");
            }

            try
            {
                // Device Type
                for (int iLoopControl = ii; iLoopControl < bytTN3270EOption.Length; iLoopControl++)
                {
                    // Bytes 0x01, 0x02 and 0xFF close the text gathered so far and store it under
                    // the previous marker: 0x02 means model and 0x01 means LU name. 0x03 only
                    // switches the marker, the other marker codes are skipped, and any other byte
                    // is text. Example: 02 04 'X' 01 'L' 'U' FF, scanned from index 1, stores no
                    // model because the marker is still 0xFF when 0x01 closes 'X', then sets
                    // LUName to "LU" at 0xFF.
                    opValue = bytTN3270EOption[iLoopControl];
                    switch (opValue)
                    {
                        case 0x0: //IPC_IS
                            break;
                        case 0x4: //REQUEST
                            break;
                        case 0x7: //REJECT
                            break;
                        case 0x8: //RESOURCE
                            break;

                        case 0x2: //DEVICE-TYPE
                            processTN3270EDeviceTypeCommand(currentOption, sb);
                            currentOption = 0x02;
                            sb = new StringBuilder();
                            break;
                        case 0x3: //FUNCTIONS
                            currentOption = 0x03;
                            break;
                        case 0x1: //CONNECT
                            processTN3270EDeviceTypeCommand(currentOption, sb);
                            currentOption = 0x01;

                            sb = new StringBuilder();
                            break;
                        case 0xFF:
                            processTN3270EDeviceTypeCommand(currentOption, sb);
                            break;
                        case 0x5: //NEW-ENVIRON
                        case 0x6: //ASSOCIATE
                        default:
                            sb.Append((char)bytTN3270EOption[iLoopControl]);
                            break;
                    }
                }   //END LOOP
            } 
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270ESubOption(4) Exception");
            }


            try
            {
                // Index 0 of 0x02 with index 1 of 0x04 completes TN3270E setup. The function reply
                // is sent before TN3270E_Enhanced is set, so it goes out without a header, and
                // every Send after it carries one.
                if (bytTN3270EOption[0] == 0x02 && bytTN3270EOption[1] == 0x04) //TN3270E DO Complete
                {
                    sendTN3270EFunctionReply();
                    TN3270E_Enhanced = true;
                }
            } 
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270ESubOption(5) Exception");
            }

        } // end of processTN3270ESubOption

        // Process the incoming telnet commands.
        private void processTelnetNegotiation(byte tnCmd, byte tnOption)
        {

            // Accepts options 0x00, 0x18, 0x19 and 0x28 (binary, terminal type, end of record,
            // TN3270E) by mirroring: WILL is answered with DO and DO with WILL. Any other option
            // gets DONT or WONT. For example, IAC DO 0x18 sends IAC WILL 0x18, and IAC WILL 0x03
            // sends IAC DONT 0x03.
            switch (tnCmd)
            {
                case 0xfb: // WILL  251
                case 0xfd: // DO  253
                    byte cc;
                    if (tnOption == 0x00 || tnOption == 0x18 || tnOption == 0x19 || tnOption == 0x28)
                    {
                        if (tnCmd == 0xfb)
                        {
                            cc = 0xfd;    //Host will, we do it as well...
                        }
                        else
                        {
                            cc = 0xfb;    // Host do, we will as well...
                        }
                        sendTelnetCommand(cc, tnOption);
                    }
                    else
                    {
                        if (tnCmd == 0xfb)
                        {
                            cc = 0xfe;    //Host will, we don't want it
                        }
                        else
                        {
                            cc = 0xfc;    // Host do, we won't use it...
                        }
                        sendTelnetCommand(cc, tnOption);
                    }
                    break;
                // WONT and DONT get no reply; a refusal of one of the four needed options is only
                // logged as a warning.
                case 0xfc: //WONT  252
                case 0xFE:  //DONT  254
                    if (tnOption == 0x0 || tnOption == 0x18 || tnOption == 0x19 || tnOption == 0x28)
                    {
                        LogFileHelper.writeToErrorLog("Needed Telnet Option", "Warning", "RWTelnet.processTelnetNegotiation", -1, "Needed Telnet Option not supported - " + Terminal_Constants.TELCMD(tnOption));
                    }
                    break;
                default:
                    break;
            }

        }

        // Process the TN3270E Header
        private int processTN3270EMessageHeader(int hdrByte, byte[] inBuf, int inBufLen)
        {
            // Reads the 5-byte header at hdrByte, collapsing a doubled 0xFF into one header byte,
            // and returns the index where the main loop continues.
            int startByte = hdrByte;
            // A first byte that is not an accepted data type means there is no header here: the
            // flag is cleared and nothing is consumed.
            if (!Terminal_Constants.TN3270HEADERDATATYPE_OK(inBuf[hdrByte]))
            {
                //No TN3270E Data
                Need_TN3270E_Header = false;
                return hdrByte;
            }
            // With fewer than 5 bytes left, the index is returned unchanged and the flag stays
            // set, so the main loop treats the byte as ordinary data and tries for a header again
            // at the next byte.
            if (inBufLen < 5 + hdrByte)
            {
                // Requires 5 bytes
                return hdrByte;
            }
            byte[] bytHeader = new byte[5];
            try
            {
                for (int iLoopControl = 0; iLoopControl < 5; iLoopControl++)
                {
                    if (hdrByte < inBufLen)
                    {
                        //Check to see if the first byte is FF needs to be doubled!!
                        if (inBuf[hdrByte] == 255 && inBuf[hdrByte + 1] == 255)
                        {
                            hdrByte++;
                        }
                        bytHeader[iLoopControl] = inBuf[hdrByte];
                        hdrByte++;
                    }
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270EMessageHeader(1) Exception");
            }
            //Didn't get all of the header bytes in the buffer
            if (hdrByte - startByte < 5)
            {
                return startByte;
            }
            hdrInRecord = new TN3270E_Header(bytHeader);

            Need_TN3270E_Header = false;

            // Data types 2, 6 and 8 skip their body to the IAC of IAC EOR, so that body never
            // reaches buffer3270. Type 3 is parsed as a BIND. Types 0, 1 and any others leave
            // hdrByte just after the header, so the body flows into buffer3270.
            switch (hdrInRecord.Data_type)
            {
                case 2:
                    hdrByte = findIAC_EOR(hdrByte, inBuf, inBufLen);
                    break;
                case 3:     // BIND image
                    hdrByte = processBindCommand(hdrByte, inBuf, inBufLen);
                    break;
                case 6:
                    hdrByte = findIAC_EOR(hdrByte, inBuf, inBufLen);
                    break;
                case 8:
                    hdrByte = findIAC_EOR(hdrByte, inBuf, inBufLen);
                    break;
                case 0:
                    break;
                case 1:
                    break;
                default:
                    break;
            }

            //Send TN3270E Response if necessary
            try
            {
                // The reply is the header from SendResponseHeader followed by 00 IAC EOR;
                // Send(byte[], header) puts the header first because TN3270E mode is on.
                if (hdrInRecord.NeedToSendResponse())
                {
                    bytHeader = new byte[] { 0x00, 0xFF, 0xEF };
                    Send(bytHeader, hdrInRecord.SendResponseHeader());
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270EMessageHeader(2) Exception");
            }

            return hdrByte;
        }

        // Process the content of the suboption
        private int processTN3270EFunctions(byte[] tn3270functionBuffer, int x)
        {
            // x is the index after the FUNCTIONS byte. On 0x07 the current function reply is sent
            // and Length-1 is returned. On 0x04 each following byte from 0 to 4 is marked as
            // supported, other bytes such as the trailing 0xFF are ignored, flags already set stay
            // set, and Length is returned; otherwise x is returned. Example: 03 04 00 02 FF sets
            // functions 0 and 2 and returns 5.
            int ii = x;
            if (tn3270functionBuffer[x] == 0x07) // Reject
            {
                sendTN3270EFunctionReply();
                return tn3270functionBuffer.Length - 1;         // Send Rejection, Disconnect TN3270E
            }

            try
            {
                if (tn3270functionBuffer[x] == 0x04)    //Request
                {
                    for (ii = x + 1; ii < tn3270functionBuffer.Length; ii++)
                    {
                        byte tn3270Function = tn3270functionBuffer[ii];

                        if (tn3270Function <= 4)    // Functions 0x00 through 0x04
                        {
                            TN3270EFunctions[tn3270Function] = true;
                        }
                    }
                }
            } 
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - processTN3270EFunctions Exception");
            }

            return ii;
        }

        // Process the TN3270E Device Type Suboption
        private void processTN3270EDeviceTypeCommand(byte currentOption, StringBuilder sb)
        {
            // Empty text is ignored, so consecutive markers store nothing.
            if (sb.Length > 0)
            {
                switch (currentOption)
                {
                    case 0x02:  //DEVICE TYPE
                        m_TerminalType.TerminalModel = sb.ToString();
                        break;
                    case 0x03:  //FUNCTIONS
                        break;
                    case 0x01:  //CONNECT TO LU
                        m_TerminalType.LUName = sb.ToString();
                        break;
                    default:
                        break;
                }
            }
        }


        #region SEND TN3270 COMMANDS METHODS

        // Send a TN3270E datastream (Data) and a response to a host data stream (Response Header RSPBOTH or FFEF)
        protected internal virtual void Send(byte[] bytData, TN3270E_Header hdrRec)
        {
            try
            {
                // With no socket the call does nothing, including the counters.
                if (tnSocket != null)
                {
                    sendCounter++;

                    // Increment status message counts with send data count (stream datasterem and header info)
                    frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.StateMessageSent);
                    
                    byte[] byt; //Everything Will Go Here

                    // In TN3270E mode the header bytes come first in one buffer, so header and
                    // data go out in a single Socket.Send.
                    if (TN3270E_Enhanced)
                    {
                        byte[] byt2 = hdrRec.HdrRecToByteArr();
                        byt = new byte[byt2.Length + bytData.Length];

                        Array.Copy(byt2, 0, byt, 0, byt2.Length);
                        Array.Copy(bytData, 0, byt, byt2.Length, bytData.Length);
                    }
                    else
                    {
                        byt = bytData;
                    }

                    // Log the TN3270E/TN3270 Datastream...
                    LogFileHelper.writeLog(byt, byt.Length, sendCounter, LogFileHelper.writeLogDataType.TN3270_SEND, SessionNumber);
                    tnSocket.Send(byt);
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Send(1) Exception");
            }
        }

        // Send datastream to host.  This should be intercepted to build the TN3270E datastream at the client layer...
        protected internal virtual void Send(byte[] bytData)
        {
            try
            {
                // A fresh header is built on every call, but it is filled and used only in TN3270E
                // mode. It gets type 0, no request or response flags, and the next sequence
                // number, so consecutive sends are numbered 0, 1, 2 and so on.
                hdrOutRecord = new TN3270E_Header();

                if (TN3270E_Enhanced)
                {
                    hdrOutRecord.Data_type = 0;
                    hdrOutRecord.Request_flag = 0;   //No Confirmation & no response expected
                    hdrOutRecord.Response_flag = 0; 
                    hdrOutRecord.intToSeq(TN3270E_ctr);
                    TN3270E_ctr++;
                }
                Send(bytData, hdrOutRecord);
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Send(2) Exception");
            }
        }

        // Send a TN3270/TN3270E Data stream with no header...
        protected internal virtual void SendWithNoTN3270HeaderRecord(byte[] bytData)
        { 
            try
            {
                // Writes the bytes as given; unlike Send, it doesn't increment the status form's
                // sent counter.
                if (tnSocket != null)
                {
                    sendCounter++;

                    // Log the raw TN3270E/TN3270 Stream Data
                    LogFileHelper.writeLog(bytData, bytData.Length, sendCounter, LogFileHelper.writeLogDataType.TN3270_SEND, SessionNumber);
                    tnSocket.Send(bytData);
                }

            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - SendWithNoTN3270HeaderRecord Exception");
            }
        }

        // Send a telnet Negotiation command.
        private void sendTelnetCommand(byte tnCmd, byte tnOption)
        {
            // Check command history...
            if (checkCmdHistory(tnCmd, tnOption))  //Option 6 may be sent again
                if (tnOption != 0x06)
                {
                    return;
                }

            // Sending DO TN3270E also marks options 0x00 and 0x19 in doHistory, so later DO, WONT
            // or DONT replies for those options are suppressed.
            if (tnOption == 0x28 && tnCmd == 0xFD) //Do TN3270E Negotation; reset Check History
            {
                checkCmdHistory(tnCmd, 0x00);
                checkCmdHistory(tnCmd, 0x19);
            }
            // The frame is IAC, command, option; for example, FF FB 18 for WILL terminal type.
            byte[] byt = new byte[3];
            byt[0] = 0xFF;
            byt[1] = tnCmd;
            byt[2] = tnOption;

            // In TN3270E mode every telnet command goes out raw, without a TN3270E header;
            // otherwise it passes through Send.
            if (TN3270E_Enhanced)
            {
                this.SendWithNoTN3270HeaderRecord(byt);
            }
            else
            {
                Send(byt);
            }
        }

        // Send TN3270E Function Reply
        private void sendTN3270EFunctionReply()
        {
            // Builds IAC SB 0x28 0x03 0x07, then the function codes that are set between
            // TN3270FUNCTION_FIRST and TN3270FUNCTION_LAST, then IAC SE. The first loop counts
            // those codes so the buffer can be sized at count plus 7. With the default flags 0, 2
            // and 4 inside that range, the 10 bytes are FF FA 28 03 07 00 02 04 FF F0.
            int ii = 0;
            int size = 0;

            // Adjust output buffer for number of functions
            for (int jj = Terminal_Constants.TN3270FUNCTION_FIRST; jj <= Terminal_Constants.TN3270FUNCTION_LAST; jj++)
            {
                size += (TN3270EFunctions[jj] ? 1 : 0);
            }

            byte[] bytOut = new byte[size + 7];
            bytOut[0] = 255;      //IAC
            bytOut[1] = 250;      //SB
            bytOut[2] = 40;       //TN3270E TELOPT
            bytOut[3] = 3;        //Function ID
            bytOut[4] = 7;        //Function reply code

            ii = 5;

            try
            {
                //Cycle Through Options for Request
                for (int jj = Terminal_Constants.TN3270FUNCTION_FIRST; jj <= Terminal_Constants.TN3270FUNCTION_LAST; jj++)
                {
                    if (TN3270EFunctions[jj])
                    {
                        bytOut[ii] = (byte)jj;
                        ii++;
                    }
                }

                bytOut[ii] = 255;
                bytOut[ii + 1] = 240;

                // Send Request
                Send(bytOut);
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - sendTN3270EFunctionReply Exception");
            }
        }
        #endregion

        // Check the telnet negotiation history...
        private bool checkCmdHistory(byte cmd, byte tnOption)
        {
            // Returns true when the reply should be suppressed, meaning the option was already
            // recorded or exceeds TELOPT_LAST; otherwise it records the option and returns false.
            // WILL uses willHistory, and every other command byte shares doHistory. On an
            // exception it logs the error and returns false, so the command still goes out.
            try
            {
                if (cmd == 0xfb)      // WILL
                {
                    if (tnOption <= Terminal_Constants.TELOPT_LAST)
                    {
                        if (willHistory[tnOption])
                        {
                            return true;
                        }
                        else
                        {
                            willHistory[tnOption] = true;
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    if (tnOption <= Terminal_Constants.TELOPT_LAST)
                    {
                        if (doHistory[tnOption])
                        {
                            return true;
                        }
                        else
                        {
                            doHistory[tnOption] = true;
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), "RWTelnet." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - checkCmdHistory Exception");
            }
            return false;
        }

        // Flag that the next data needs a TN3270E header record
        private void determineNeedForTN3270EHeaderRecord()
        {
            // Outside TN3270E mode records carry no header, so the flag is left as it is.
            if (TN3270E_Enhanced)
            {
                this.Need_TN3270E_Header = true;
            }
        }

        // Find the IAC EOR bytes 
        private int findIAC_EOR(int first_byte, byte[] inBuf, int inBufLen)
        {
            bool foundEOR = false;

            // Scans up to the next-to-last byte for FF EF and returns the index of the FF, or
            // first_byte when there is no match. For example, with FF EF at 10 and 11 and a search
            // from 5, the result is 10.
            for (int ii = first_byte; !foundEOR && ii < (inBufLen - 1); ii++)
            {
                if (inBuf[ii] == 0xff && inBuf[ii + 1] == 0xef)
                {
                    foundEOR = true;
                    return ii;
                }
            }
            return first_byte;
        }

        // Receive nvt/line mode data...
        protected internal virtual void receiveMessage(byte[] netBuf)
        {
            // Each byte from index 2 becomes one char; the last two slots of out_buf stay '\0'
            // because the array has the full block length.
            char[] out_buf = new char[netBuf.Length];

            for (int ii = 2; ii < netBuf.Length; ii++)
            {
                out_buf[ii - 2] = (char)netBuf[ii];
            }

            broadcast3270Message(out_buf);
        }

        //Reset History;  Telnet and TN3270E Options
        private void resetTelnetOptions()
        {
            // Also called from the constructor; the histories must exist before any negotiation
            // reaches checkCmdHistory.
            doHistory = new bool[Terminal_Constants.NTELOPTS]; // Default value is false
            willHistory = new bool[Terminal_Constants.NTELOPTS]; // Default value is false
            TN3270EFunctions = new bool[Terminal_Constants.NumTN3270EFunctions];

            // Functions offered by default; a host request can only add to these flags.
            TN3270EFunctions[0] = true;     // BIND-IMAGE
            TN3270EFunctions[2] = true;     // RESPONSES
            TN3270EFunctions[4] = true;     // SYSREQ
        }


        #region UNUSED CODE 


        protected internal virtual void setSessionData(string key, string value_Renamed)
        {
            // Frames the key and value as 204 204 key 204 value 204 and sends the result under the
            // instance lock, the lock the receive loop holds while processing. If charToByte
            // yields one byte per char, key "A" and value "B" give 6 bytes: 4 markers plus one
            // byte each.
            lock (this)
            {
                System.Console.Out.WriteLine("SessionData Key: " + key + " Value: " + value_Renamed);

                byte[] bytKey = Terminal_Constants.charToByte(key.ToCharArray());
                byte[] bytValue = Terminal_Constants.charToByte(value_Renamed.ToCharArray());
                byte[] dBuffer = new byte[bytKey.Length + bytValue.Length + 4];

                //Make TN3270E Buffer
                dBuffer[0] = 204;      // key, IAC, value
                dBuffer[1] = 204;
                Array.Copy(bytKey, 0, dBuffer, 2, bytKey.Length);
                dBuffer[bytKey.Length + 2] = 204;
                Array.Copy(bytValue, 0, dBuffer, bytKey.Length + 3, bytValue.Length);
                dBuffer[bytKey.Length + bytValue.Length + 3] = 204;
                try
                {
                    Send(dBuffer);
                }
                catch (IOException e)
                {
                    LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1,e.Message + " - SetSessionData Exception");
                }
            }
        }

        public void testBuffer(byte[] tstBuf)
        {
            // Copies tstBuf into a zero-padded 2048-byte array, resets tnState to TN_DEFAULT, and
            // runs processIncomingData over tstBuf.Length bytes without a socket read, lock or
            // receive log entry.
            inBufLen = 2048;
            byte tByte;
            byte[] inBuf = new byte[inBufLen];

            for (int ii = 0; ii < inBufLen; ii++)
            {
                if (ii < tstBuf.Length)
                {
                    tByte = tstBuf[ii];
                }
                else
                {
                    tByte = 0;
                }
                inBuf[ii] = (byte)((tByte < 0) ? (tByte + 256) : tByte);
            }

            tnState = Telnet_State.TN_DEFAULT; //Reset telnet state
            inBufLen = tstBuf.Length;
            processIncomingData(inBuf, inBufLen);
        }

        #endregion


        #region PARSER AND FORM HELPERS

        private void checkFormMain()
        {
            // Looks up the open form named frmMain and copies its RqstLUName into the terminal
            // type. With no open forms, or no such form, the LU name is left unchanged.
            if (Application.OpenForms.Count > 0)
            {
                frmMain tfrmMain = (frmMain)Application.OpenForms["frmMain"];
                if (tfrmMain != null)
                {
                    m_TerminalType.LUName = tfrmMain.RqstLUName;
                }
            }
        }

        private void Set3270StreamParserStatus(int streamParserStatus)
        {
            // Status goes to the parser's client; after disconnect the parser is null and nothing
            // is reported.
            if (tn3270StreamParser != null)
            {
                tn3270StreamParser.client.status(streamParserStatus);
            }
        }

        private void parse3270InputStream()
        {
            // Passes the shared buffer with its current length; the caller empties the buffer
            // right after this returns.
            if (tn3270StreamParser != null)
            {
                tn3270StreamParser.parseInputStream(buffer3270, buffer3270Len);
            }
        }

        private void broadcast3270Message(char[] msg)
        {
            if (tn3270StreamParser != null)
            {
                // The text is trimmed before it reaches the client.
                tn3270StreamParser.client.broadcastMessage(new string(msg).Trim());
            }
        }

        private void sendTerminalTypeCommand2(string strTerminalType, string strLUName)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();

            byte[] bytOut;

            if (strTerminalType == "TN3270E")
            {
                bytOut = new byte[19];
                bytOut[0] = 255;    //IAC
                bytOut[1] = 250;    //SB
                bytOut[2] = 40;     //TN3270E
                bytOut[3] = 2;      //Device Type
                bytOut[4] = 7;      //Complete Response (Can send more info)
                bytOut[5] = 73;     
                bytOut[6] = 66;
                bytOut[7] = 77;
                bytOut[8] = 45;
                bytOut[9] = 51;
                bytOut[10] = 50;
                bytOut[11] = 55;
                bytOut[12] = 56;
                bytOut[13] = 45;
                bytOut[14] = 50;
                bytOut[15] = 45;
                bytOut[16] = 69;
                bytOut[17] = 255;
                bytOut[18] = 240;
            }
            else
            {

                bytOut = new byte[18];

                bytOut[0] = 255;
                bytOut[1] = 250;
                bytOut[2] = 24;
                bytOut[3] = 0;
                bytOut[4] = 73;
                bytOut[5] = 66;
                bytOut[6] = 77;
                bytOut[7] = 45;
                bytOut[8] = 51;
                bytOut[9] = 50;
                bytOut[10] = 55;
                bytOut[11] = 56;
                bytOut[12] = 45;
                bytOut[13] = 50;
                bytOut[14] = 45;
                bytOut[15] = 69;
                bytOut[16] = 255;
                bytOut[17] = 240;
            }
            Send(bytOut);
        }


        #endregion


        #region EVENTS
        /// <summary>
        /// Raised by processBindCommand when a BIND names an LU different from the current one.
        /// Handlers receive SessionNumber and the new name, and run on the receive thread.
        /// </summary>
        public event VelnoLix.Events.LUNameChangedEventHandler LUNameChanged;
        #endregion
    }
}
