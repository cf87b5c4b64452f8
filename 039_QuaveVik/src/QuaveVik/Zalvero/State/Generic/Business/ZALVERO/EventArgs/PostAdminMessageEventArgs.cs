/*
 * Carries an admin message string through an event; a value passed to the constructor, even null,
 * replaces the empty default and stays settable.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class PostAdminMessageEventArgs : System.EventArgs
    {
        private string _adminMessage = string.Empty;

        public PostAdminMessageEventArgs(string adminMessage)
        {
            _adminMessage = adminMessage;
        }

        public string AdminMessage
        {
            get { return _adminMessage; }
            set { _adminMessage = value; }
        }
    }
}
