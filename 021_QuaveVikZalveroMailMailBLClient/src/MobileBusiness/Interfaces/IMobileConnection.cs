using System;
using System.Net;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces {
    /// <summary>
    /// Represents a connection point for Mobile clients.
    /// Client should implement a requeset pattern for new requests
    /// 
    /// Clients own the object instance response pattern and the Dispatcher would 
    /// automatically iterate through each registered Client to suite the response
    /// pattern
    /// </summary>
    public interface IMobileConnection {

        /// <summary>
        /// Client should implement this event and provide a callback for the messages
        /// </summary>
        event MessageReceivedEventHandler MessageReceived;

        /// <summary>
        /// Client sohuld implement this event to give a callback when connection is made.
        /// </summary>
        event EventHandler Connected;

        /// <summary>
        /// Client sohuld implement this event to give a callback when connection is lost.
        /// </summary>
        event EventHandler Disconnected;

        /// <summary>
        /// Client should use this method to dispatch appropriate message 
        /// </summary>
        /// <param name="message"></param>
        void SendMessage(MobileMessage message);

        /// <summary>
        /// Returns the connection status of this mobile connection
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Returns the currently assigned IP Address of this client. Typically this is local IP.
        /// Assigned IP Address need not be the the same connected client IP.
        /// </summary>
        IPAddress IPAddress { set; get; }

        /// <summary>
        /// Currently assigned port - In certain cases the value can set getter.property can return
        /// the port on which the protocol is listening.
        /// </summary>
        int Port { set; get; }

        /// <summary>
        /// Should be used to as a token to identify the starting point of the message
        /// </summary>
        String StartOfMessage { set; get; }

        /// <summary>
        /// Should be used to as a token to identify the ending point of the message
        /// </summary>
        String EndOfMessage { set; get; }

        /// <summary>
        /// Start the client host.
        /// </summary>
        void Start();
    }
}
