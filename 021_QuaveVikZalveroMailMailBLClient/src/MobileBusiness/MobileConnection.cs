/*
 * Runs a TCP server that serves one client at a time on IPAddress and Port. On accept it writes a
 * single byte and raises Connected. It then reads ASCII text, cuts it into frames bounded by the
 * StartOfMessage and EndOfMessage strings, and raises MessageReceived for each payload.
 * SendMessage frames outgoing text the same way and writes it to the current client. When the peer
 * closes, leftover text is logged, the client is cleared, Disconnected is raised and the next
 * accept begins. Errors are written to the Windows event log instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
	public class MobileConnection : IMobileConnection
	{
		#region Events

		public event MessageReceivedEventHandler MessageReceived;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

		#endregion

        #region Fields

        private TcpListener _listener;
        private TcpClient _client;
        /// <summary>
        /// Both markers must be set to non-empty strings before Start. An empty end marker would
        /// match at index 0 on every pass of the framing loop.
        /// </summary>
        private string _startOfMessage;
        private string _endOfMessage;
        private IPAddress _ipAddress;
        private int _port;
        /// <summary>
        /// Payload sent back, framed, when a received message cannot be handed to the subscribers.
        /// </summary>
        private const string _responseFailedConstant = "Failed";
        private const string _eventLogSourceConstant = "QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MobileConnection";

		#endregion

		#region Methods

		#region External

		/// <summary>
		/// Does nothing while no client is connected. The buffer is wrapped in the start and end
		/// markers by sendMessage.
		/// </summary>
		public void SendMessage(MobileMessage message)
        {
            if (_client != null)
            {
                sendMessage(message.MessageBuffer, _client.GetStream());
            }
        } 

		#endregion

        #region Internal 

        public void Start()
        {
            try
            {
                // IPAddress and Port must be set before this call; changing them later does not
                // affect a listener that is already running.
                _listener = new TcpListener(_ipAddress, _port);
                _listener.Start();
                // The accept completes asynchronously, and onAcceptTcpClient then runs the whole
                // session on a thread-pool thread.
                _listener.BeginAcceptTcpClient(new AsyncCallback(onAcceptTcpClient), null);
            }
            catch (Exception exc)
            {
                // A failure to start is only logged, so the caller is not told that the listener
                // is not running.
                System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, exc.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
        }



        #endregion

        #region Private

        /// <summary>
        /// Handlers run on the socket's session thread, not on the thread that called Start.
        /// </summary>
        private void notifyMessageReceived(MobileMessage message)
        {
            if (MessageReceived != null)
            {
                MessageReceived(this, new MessageReceivedEventArgs(message));
            }
        }

        private void notifyConnected()
        {
            if (Connected != null)
            {
                Connected(this, new EventArgs());
            }
        }

        private void notifyDisconnected()
        {
            if (Disconnected != null)
            {
                Disconnected(this, new EventArgs());
            }
        }

        private void onAcceptTcpClient(IAsyncResult result)
        {
            try
            {
                _client = _listener.EndAcceptTcpClient(result);
                NetworkStream stream = _client.GetStream();

                {// Attempt to say hello to MDC - already connected (.)
                    // Written raw, without the start and end markers, and before Connected is
                    // raised.
                    stream.WriteByte(0x2E);
                }

                notifyConnected();

                // A frame can span several 1024-byte reads, so text accumulates in allContent
                // until an end marker arrives.
                byte[] bytes = new byte[1024];
                StringBuilder allContent = new StringBuilder();
                int bytesRead = 0;



                do
                {
                    // Read blocks until data arrives and returns 0 once the peer closes, which
                    // ends the loop.
                    bytesRead = stream.Read(bytes, 0, bytes.Length);

                    // ASCII decoding turns any byte above 0x7F into '?'.
                    allContent.Append(Encoding.ASCII.GetString(bytes, 0, bytesRead));

                    
                    //Only attempt to process the message sent if the complete messages has been sent we are ready to process
                    while (allContent.ToString().Contains(_endOfMessage))
                    {
                        //Get one characteristic message(upto _endOfMessage)------------------
                        int indexOfEOM = allContent.ToString().IndexOf(_endOfMessage);
                        // Example with start marker "<S>" and end marker "<E>": from
                        // "x<S>abc<E><S>de" this pass takes "x<S>abc" and removes it along with
                        // "<E>". The payload becomes "abc", and "<S>de" stays buffered until more
                        // data arrives.
                        string oneCompleteMsgContent = allContent.ToString().Substring(0, indexOfEOM);
                        //Remove the use of this content from allContent
                        allContent.Remove(0, indexOfEOM + _endOfMessage.Length);
                        //-----------------------------------------------------------------

                        //Do one request
                        if (oneCompleteMsgContent.Contains(_startOfMessage))
                        {
                            //Remove the portions of the message that aren't the actual payload
                            indexOfEOM = oneCompleteMsgContent.IndexOf(_startOfMessage);
                            // Text in front of the first start marker in a frame is discarded.
                            oneCompleteMsgContent = oneCompleteMsgContent.Substring(indexOfEOM + _startOfMessage.Length);

                            //Process the message in here..........
                            if (!processMessage(oneCompleteMsgContent, stream))
                            {
                                // Sent only when processMessage returns false, which happens when
                                // a MessageReceived handler throws. The peer receives the framed
                                // "Failed".
                                sendMessage(_responseFailedConstant, stream);
                                System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, "Invalid message received: " + oneCompleteMsgContent, System.Diagnostics.EventLogEntryType.Warning);
                            }
                        }
                        else
                        {
                            // A frame without a start marker is logged and dropped, and no reply
                            // is sent.
                            System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, "Invalid message received (no start of message found): " + oneCompleteMsgContent, System.Diagnostics.EventLogEntryType.Warning);
 
                        }
                    }


                } while (bytesRead != 0);


                // Text received after the last end marker before the peer closed is logged and
                // discarded.
                if (allContent.Length != 0)
                {
                    System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, "Invalid message received (no end of message found): " + allContent.ToString(), System.Diagnostics.EventLogEntryType.Warning);
                }


                // The client is cleared before Disconnected is raised, so IsConnected already
                // reads false inside that handler.
                stream.Close();
                _client.Close();
                _client = null;

                notifyDisconnected();

                // The next accept is started only after this session ends, so clients are served
                // one after another.
                _listener.BeginAcceptTcpClient(new AsyncCallback(onAcceptTcpClient), null);
            }
            catch (Exception exc)
            {
                // Any exception, including a read failure when the peer resets the socket, is
                // logged and then followed by cleanup.
                System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, exc.ToString(), System.Diagnostics.EventLogEntryType.Error);

                try
                {
                    // Disconnected is raised only when a client had been assigned, so a failed
                    // EndAcceptTcpClient produces no Disconnected event.
                    if (_client != null)
                    {
                        _client.Close();
                        _client = null;
                        notifyDisconnected();
                    }

                    // If the listener has been stopped this call throws as well; the exception is
                    // logged and no further clients are accepted.
                    _listener.BeginAcceptTcpClient(new AsyncCallback(onAcceptTcpClient), null);
                }
                catch (Exception acceptExc)
                {
                    System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, acceptExc.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }


        private void sendMessage(string message, NetworkStream stream)
        {
            try
            {
                // The frame is StartOfMessage, then the text, then EndOfMessage, all
                // ASCII-encoded. Write errors are logged with the default entry type and are not
                // rethrown.
                byte[] bytes = Encoding.ASCII.GetBytes(_startOfMessage + message + _endOfMessage);
                stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception exc)
            {
                System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, "Unable to send response message (" + message + ")\n\n" + exc.ToString());
            }
        }

        /// <summary>
        /// Wraps the raw payload in a MobileMessage without parsing it, and returns true unless a
        /// subscriber throws.
        /// </summary>
        private bool processMessage(string message, NetworkStream stream)
        {
            bool result = false;

            //determine the type of message and process..............
            try
            {

                MobileMessage m = new MobileMessage();
                m.MessageBuffer = message;

                notifyMessageReceived(m);

                result = true;

            }
            catch (Exception exc)
            {
                System.Diagnostics.EventLog.WriteEntry(_eventLogSourceConstant, "Unable to process message (" + message + ")\n\n" + exc.ToString());
            }

            return result;
        }

        #endregion

        #endregion

        #region Properties

        public bool IsConnected
        {
            get
            {
                // TcpClient.Connected reflects the most recent socket operation, so a peer that
                // has silently gone away may still read as connected.
                if (_client != null && _client.Connected)
                    return true;
                return false;
            }
        }

        public IPAddress IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        public string StartOfMessage
        {
            get
            {
                return _startOfMessage;
            }
            set
            {
                _startOfMessage = value;
            }
        }

        public string EndOfMessage
        {
            get
            {
                return _endOfMessage;
            }
            set
            {
                _endOfMessage = value;
            }
        }


		#endregion








    }
}
