/*
 * Holds one piece of received data together with the remote address it came from, as a mutable
 * pair that the constructor fills and the two properties read or replace.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.Helpers
{
    public class WebQueueData
    {
        private string _remoteAddress = String.Empty;
        private string _dataReceived = string.Empty;

        public WebQueueData(string remoteAddress, string dataReceived)
        {
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        public string DataReceived
        {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        }
    }
}
