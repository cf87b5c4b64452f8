/*
 * Holds one message string for an event argument; the constructor stores the text, and Msgdata can
 * read or overwrite it later.
 */
namespace QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs
{
    public class WebToSwitchDataEventArgs : System.EventArgs
    {
        private string _msgdata;        
        public WebToSwitchDataEventArgs(string msgData)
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
