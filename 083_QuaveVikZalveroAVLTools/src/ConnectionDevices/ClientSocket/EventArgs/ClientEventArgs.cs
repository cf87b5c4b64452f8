/*
 * Payload classes for the socket client's events. Each one is a plain set of settable properties
 * with no logic, filled in by the raiser just before the event fires.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs
{
    public class ClientConnectedEventArgs : System.EventArgs
    {
        private bool isConnected;
        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }
    }

    public class ClientDataReceivedEventArgs : System.EventArgs
    {
        private string receivedMsg;
        /// <summary>
        /// Returns received message
        /// </summary>
        public string ReceivedMsg
        {
            get { return receivedMsg; }
            set { receivedMsg = value; }
        }
    }

    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        private string errText;
        /// <summary>
        /// Returns Error Message
        /// </summary>
        public string ErrText
        {
            get { return errText; }
            set { errText = value; }
        }
    }

    public class ClientErrorEventArgs : System.EventArgs
    {
        private string errorMsg;
        /// <summary>
        /// Returns String Message which has error occured
        /// </summary> 
        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
    }

    /// <summary>
    /// StopClient always sets ClientNumber to 0 here.
    /// </summary>
    public class ClientSocketClosedEventArgs:System.EventArgs
    {
        public int ClientNumber { get; set; }
    }

    /// <summary>
    /// ClientNumber is the socket's index in the worker list at connect time. The ports and
    /// addresses come from the socket's remote and local endpoints, with addresses in their
    /// ToString form.
    /// </summary>
    public class ClientSocketConnectedEventArgs : System.EventArgs
    {
        public int SocketConnectedPort { get; set; }
        public string SocketConnectedIPAddress { get; set; }
        public int ClientNumber { get; set; }
        public int LocalPort { get; set; }
        public string LocalIPAddress { get; set; }

    }

    public class ClientSocketConnectionRequestedEventArgs : System.EventArgs
    {
        public int ClientConnectionRequestedPort { get; set; }
        public string ClientConnectionRequestedIPAddress { get; set; }

        public int ClientNumber { get; set; }
    }

    /// <summary>
    /// ClientDataReceived holds one complete frame including its delimiters, or the leftover text
    /// flushed when the peer closed. The length is its character count.
    /// </summary>
    public class ClientSocketDataReceivedEventArgs : System.EventArgs
    {
        public string ClientDataReceived { get; set; }
        public int ClientDataReceivedLength { get; set; }
        public int ClientNumber { get; set; }
    }

    /// <summary>
    /// The client fills this with port 0, an empty address and client number 0, whatever socket
    /// closed.
    /// </summary>
    public class ClientSocketDisConnectedEventArgs : System.EventArgs
    {
        public int SocketDisConnectedPort { get; set; }
        public string SocketDisConnectedIPAddress { get; set; }
        public int ClientNumber { get; set; }

    }

    /// <summary>
    /// ClientInnerException holds the caught exception's InnerException, not the caught exception
    /// itself. The message is the caught exception's own Message.
    /// </summary>
    public class ClientSocketErrorEventArgs : System.EventArgs
    {
        public Exception ClientInnerException { get; set; }
        public string ClientExceptionMessage { get; set; }
        public int ClientNumber { get; set; }
    }

    /// <summary>
    /// The client leaves ClientDataSent empty. ClientSentDataLength is the byte count EndSend
    /// returned for one socket.
    /// </summary>
    public class ClientSocketSendCompletedEventArgs : System.EventArgs
    {
        public string ClientDataSent { get; set; }
        public int ClientSentDataLength {get;set;}
        public int ClientNumber { get; set; }

    }
    
}
