/*
 * Carries a call's number, status and priority as strings, fixed at construction because only
 * getters are exposed; EditorBrowsable Never hides the type from IntelliSense listings.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CallStatusUpdateEventArgs : System.EventArgs
    {
        // fields
        private string _callNumber;
        private string _status;
        private string _priority;

        // constructor information
        public CallStatusUpdateEventArgs(string callNumber, string status, string priority)
        {
            // Values are stored exactly as given; null or empty text is not checked.
            _callNumber = callNumber;
            _status = status;
            _priority = priority;
        }

        public string CallNumber
        {
            get { return _callNumber;}
        }

        public string Status
        {
            get { return _status; }
        }

        public string Priority
        {
            get { return _priority; }
        }
    }
}
