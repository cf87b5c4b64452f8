/*
 * Declares the handler delegate and args for a label update that also carries a text color, held
 * as a string rather than a Color value. There is no constructor: name, text and color start null
 * and are set through the public setters.
 */
namespace QuaveVik.Zalvero.AVL.Client.ClientEventArgs
{
    using System.ComponentModel;
    
    public delegate void GISParserManagerUpdateTextAndColorEventHandler(object sender, GISParserManagerUpdateTextAndColorEventArgs e);

    /// <summary>
    /// Summary description for GISParserManagerUpdateTextAndColorEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GISParserManagerUpdateTextAndColorEventArgs : System.EventArgs
    {
        private string _labelName;
        private string _labelText;
        private string _labelTextColor;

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

        public string labelTextColor
        {
            get { return _labelTextColor; }
            set { _labelTextColor = value; }
        }
    }
}
