/*
 * Event payload carrying one flag that reports whether a connection is up; both the constructor
 * and the IsConnected setter can set it.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs
{
    public class SwitchConnectedEventArgs : System.EventArgs
    {
        private bool _isConnected;

        public SwitchConnectedEventArgs(bool isConnected)
        {
            _isConnected = isConnected;
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
    }
}
