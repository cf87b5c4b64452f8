/*
 * Declares a handler delegate and args carrying a label name and label text. Both properties are
 * settable, there is no constructor, and both stay null until assigned.
 */
namespace QuaveVik.Zalvero.AVL.Client.ClientEventArgs
{
    using System.ComponentModel;
    
    public delegate void ServerSocketManagerUpdateTextEventHandler(object sender,ServerSocketManagerUpdateTextEventArgs e);
    
    /// <summary>
    /// Summary description for ServerSocketManagerUpdateTextEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ServerSocketManagerUpdateTextEventArgs : System.EventArgs
    {
        private string _labelName;
        private string _labelText;

        public string labelName
        {
            get { return _labelName; }
            set { _labelName = value; }
        }

        public string labelText
        {
            get { return _labelText; }
            set { _labelText = value; }
        }
    }
}
