/*
 * Carries an XML string for a folder-structure change; the text is kept unparsed and returned
 * exactly as given.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class FolderStructureXmlChangedEventArgs : EventArgs
    {
        private string _xml;

        public FolderStructureXmlChangedEventArgs(string xml)
        {
            this._xml = xml;
        }

        public string Xml
        {
            get { return _xml; }
        }
    }
}
