/*
 * Reports whether a named server is listening; both values are plain settable properties with no
 * checks.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    public class ListeningEventArgs : System.EventArgs
    {
        private string _serverName;
        private bool _isListening;

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        /// <summary>
        /// Stays false until it is set.
        /// </summary>
        public bool IsListening
        {
            get { return _isListening; }
            set { _isListening = value; }
        }
    }
}
