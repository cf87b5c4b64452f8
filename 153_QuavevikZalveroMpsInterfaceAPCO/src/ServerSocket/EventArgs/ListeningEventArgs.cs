/*
 * Event data for a change in the server's listening state: the server name and whether it is now
 * listening.
 */
using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    public class ListeningEventArgs : System.EventArgs
    {
        private string _serverName;
        private bool _isListening;

        public string ServerName
        {
            get { return this._serverName; }
            set { this._serverName = value; }
        }

        public bool IsListening
        {
            get { return this._isListening; }
            set { this._isListening = value; }
        }

    }
}
