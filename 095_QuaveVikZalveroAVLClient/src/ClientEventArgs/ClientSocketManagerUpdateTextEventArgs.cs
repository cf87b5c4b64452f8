/*
 * Declares an event handler delegate and its args, which hold a label name and label text. Unlike
 * the board event args, both properties are read-write and there is no constructor, so they start
 * null and the sender fills them through the setters.
 */
namespace QuaveVik.Zalvero.AVL.Client.ClientEventArgs
{
    using System.ComponentModel;
    
    public delegate void ClientSocketManagerUpdateTextEventHandler(object sender,ClientSocketManagerUpdateTextEventArgs e);
   
    /// <summary>
    /// Summary description for ClientSocketManagerUpdateTextEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ClientSocketManagerUpdateTextEventArgs : System.EventArgs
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
