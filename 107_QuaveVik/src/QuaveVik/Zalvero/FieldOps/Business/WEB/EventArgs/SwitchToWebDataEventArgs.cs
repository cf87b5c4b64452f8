/*
 * Wraps one message string in an event argument; the constructor stores the text, and Msgdata
 * reads or replaces it.
 */
namespace QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs
{
    public class SwitchToWebDataEventArgs : System.EventArgs
    {
        private string _msgdata;
        public SwitchToWebDataEventArgs(string msgData)
        {
            _msgdata = msgData;
        }
        public string Msgdata
        {
            get { return _msgdata; }
            set { _msgdata = value; }
        }
    }
}
