/*
 * Wraps one client socket. SocketConnect makes a blocking connection to RemoteIPAddress and
 * RemotePort, raises Connected, and then starts a chain of asynchronous receives, where each
 * completed receive decodes its bytes, raises DataReceived and posts the next one. SocketSend
 * queues an asynchronous send, and its completion raises SendCompleted. Failures are reported as
 * Error events instead of thrown, and every method works on the single clientSocket field.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using RemoteConnectionManager.Connections.EventArgs;

namespace RemoteConnectionManager.Connections.ExtClientSocket
{
    public class ExtAsyncClient
    {
        private byte[] dataBuffer = new byte[10];
        private IAsyncResult result;
        /// <summary>
        /// Used as the callback for every BeginReceive. WaitForData fills it with the private
        /// OnDataReceived(IAsyncResult) only while it is null, so a value assigned before
        /// connecting replaces the built-in receive handling.
        /// </summary>
        public AsyncCallback pfnCallBack;
        /// <summary>
        /// Null before SocketConnect and after SocketClose or SocketDisconnect; SocketSend does
        /// nothing while it is null.
        /// </summary>
        private Socket clientSocket;

        private string remoteIPAddress;
        private int remotePort;

        private ManualResetEvent sendDone = new ManualResetEvent(false);
        
        #region Events

        public event ClientErrorEventHandler Error;

        protected void OnError(object sender, string errorMsg)
        {
            if (Error != null)
            {
                ClientErrorEventArgs eventArgs = new ClientErrorEventArgs();
                eventArgs.ErrorMsg = errorMsg;
                Error(sender, eventArgs);
            }
        }

        public event ClientDataReceivedEventHandler DataReceived;

        protected void OnDataReceived(object sender, string receivedMsg)
        {
            if (DataReceived != null)
            {
                ClientDataReceivedEventArgs eventArgs = new ClientDataReceivedEventArgs();
                eventArgs.ReceivedMsg = receivedMsg;
                DataReceived(sender, eventArgs);
            }
        }

        public event ClientSendCompletedEventHandler SendCompleted;

        protected void OnSendCompleted(object sender, bool isCompleted)
        {
            if (SendCompleted != null)
            {
                ClientSendCompletedEventArgs eventArgs = new ClientSendCompletedEventArgs();
                eventArgs.IsCompleted = isCompleted;
                SendCompleted(sender, eventArgs);
            }
        }

        public event ConnectedEventHandler Connected;

        protected void OnConnected(object sender, bool isConnected)
        {
            if (Connected != null)
            {
                ConnectedEventArgs eventArgs = new ConnectedEventArgs();
                eventArgs.IsConnected = isConnected;
                Connected(sender, eventArgs);
            }
        }

        #endregion

        #region Properties
        
        public string RemoteIPAddress
        {
            get { return remoteIPAddress; }
            set { remoteIPAddress = value; }
        }

        public int RemotePort
        {
            get { return remotePort; }
            set { remotePort = value; }
        }

        #endregion

        /// <summary>
        /// Closes the socket without raising Connected, unlike SocketDisconnect, which raises
        /// Connected with false.
        /// </summary>
        public void SocketClose()
        {
            if (clientSocket != null)
            {
                clientSocket.Close();
                clientSocket = null;
            }
        }

        public void SocketConnect(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            try
            {
                clientSocket = new Socket(addressFamily, socketType, protocolType);
                // IPAddress.Parse accepts only a literal address, not a host name. A malformed or
                // null address, or a port outside the valid range, throws here, and the catch
                // blocks below report it through Error.
                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(remoteIPAddress), remotePort);
                clientSocket.Connect(ipEndPoint);
                if (clientSocket.Connected)
                {
                    // Connected is raised before the first receive is posted, so its handlers
                    // return before any DataReceived can arrive.
                    OnConnected(this, true);
                    WaitForData();
                }
            }
            catch (SocketException socketException)
            {
                OnError(this, socketException.Message);
            }
            catch (Exception exception)
            {
                OnError(this, exception.Message);
            }
        }

        public void SocketSend(string msg)
        {
            try
            {
                // ASCII encoding turns any character above 127 into '?', so "é" is sent as the
                // single byte 63. A null msg throws here and is reported through Error.
                byte[] sendBuffer = Encoding.ASCII.GetBytes(msg);
                if (clientSocket != null)
                {
                    clientSocket.BeginSend(sendBuffer, 0, sendBuffer.Length, SocketFlags.None, new AsyncCallback(SendCallback), clientSocket);
                }
            }
            catch (SocketException socketException)
            {
                OnError(this, socketException.Message);
            }
            catch (Exception exception)
            {
                OnError(this, exception.Message);
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                int bytesSent = handler.EndSend(ar);
                OnSendCompleted(this, true);
                sendDone.Set();
            }
            catch (Exception exception)
            {
                // IsCompleted is true on this failure path as well, so only the Error event that
                // follows marks a failed send.
                OnSendCompleted(this, true);
                OnError(this, exception.Message);
            }
        }

        private void WaitForData()
        {
            try
            {
                if (pfnCallBack == null)
                {
                    pfnCallBack = new AsyncCallback(OnDataReceived);
                }
                SocketPacket socketPacket = new SocketPacket();
                socketPacket.thisSocket = clientSocket;
                result = clientSocket.BeginReceive(socketPacket.dataBuffer, 0, socketPacket.dataBuffer.Length, SocketFlags.None, pfnCallBack, socketPacket);
            }
            catch (SocketException socketException)
            {
                OnError(this, socketException.Message);
            }
            catch (Exception exception)
            {
                OnError(this, exception.Message);
            }
        }

        private void OnDataReceived(IAsyncResult ar)
        {
            try
            {
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                // If the socket is no longer connected, EndReceive is skipped and no new receive
                // is posted, so the chain stops without any event.
                if (socketData.thisSocket.Connected)
                {
                    int bytesReceived = socketData.thisSocket.EndReceive(ar);
                    // Zero bytes means the peer closed its side. Only the current socket is
                    // disconnected, so a late callback from a replaced socket leaves the new one
                    // alone.
                    if (bytesReceived == 0)
                    {
                        if (socketData.thisSocket == clientSocket)
                        {
                            SocketDisconnect();
                        }
                        return;
                    }
                    // UTF-8 gives at most one char per byte, so bytesReceived + 1 slots are
                    // enough, and charCount gives the real length.
                    char[] chars = new char[bytesReceived + 1];
                    System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
                    int charCount = decoder.GetChars(socketData.dataBuffer, 0, bytesReceived, chars, 0);
                    string receivedMsg = new System.String(chars, 0, charCount);
                    // No framing is applied: one event is raised per completed receive of up to
                    // 1024 bytes, so one sent message may span several events, or several messages
                    // may share one.
                    OnDataReceived(this, receivedMsg);

                    // A handler that called SocketClose or SocketDisconnect leaves clientSocket
                    // null, which ends the receive chain here.
                    if (clientSocket != null)
                    {
                        WaitForData();
                    }
                }
            }
            catch(ObjectDisposedException)
            {
                // Ignore...we are exiting
            }
            catch (SocketException socketException)
            {
                OnError(this, socketException.Message);
            }
            catch (Exception exception)
            {
                OnError(this, exception.Message);
            }
        }

        public void SocketDisconnect()
        {
            if (clientSocket != null)
            {
                clientSocket.Close();
                OnConnected(this, false);
                clientSocket = null;
            }
        }
    }

    /// <summary>
    /// Pairs a socket with the buffer handed to one BeginReceive and travels as that receive's
    /// async state into OnDataReceived.
    /// </summary>
    internal class SocketPacket
    {
        public System.Net.Sockets.Socket thisSocket;
        public byte[] dataBuffer = new byte[1024];
    }
}
