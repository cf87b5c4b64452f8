/*
 * Holds one received message as text together with the remote address it came from. Both values
 * are set by the constructor and can be replaced later through the properties.
 */
namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {
    public class MelvatoQueueData {

        public MelvatoQueueData (string remoteAddress, string dataReceived) {
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        private string _remoteAddress;
        public string RemoteAddress {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }
        private string _dataReceived;
        public string DataReceived {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        }

    }
}
