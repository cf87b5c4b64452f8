/*
 * Same shape as the text-and-color variant but without the color: a delegate plus args whose label
 * name and text are plain read-write strings, null until the sender assigns them.
 */
namespace QuaveVik.Zalvero.AVL.Client.ClientEventArgs
{
    using System.ComponentModel;
    
    public delegate void GISParserManagerUpdateTextEventHandler(object sender,GISParserManagerUpdateTextEventArgs e);

    /// <summary>
    /// Summary description for GISParserManagerUpdateTextEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GISParserManagerUpdateTextEventArgs : System.EventArgs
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
