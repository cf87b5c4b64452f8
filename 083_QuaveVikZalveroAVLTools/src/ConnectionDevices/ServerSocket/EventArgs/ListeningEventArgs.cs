/*
 * Event data for a change in listening state: the server name and an IsListening flag as plain
 * get/set properties; IsListening reads false until set.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    public class ListeningEventArgs : System.EventArgs
    {
        private string serverName;
        private bool isListening;

        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        public bool IsListening
        {
            get
            {
                return isListening;
            }
            set
            {
                isListening = value;
            }
        }
    }
}
