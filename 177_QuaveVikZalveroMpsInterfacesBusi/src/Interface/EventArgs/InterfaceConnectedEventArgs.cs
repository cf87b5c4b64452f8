/*
 * Carries one connected-or-not flag with an event. The value given at construction can be changed
 * later through the property.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.EventArgs
{
    public class InterfaceConnectedEventArgs : System.EventArgs
    {
        private bool _isConnected;

        public InterfaceConnectedEventArgs(bool isConnected)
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
