/*
 * Wraps one Search reference for a modification event; it is stored as given, and there is no
 * setter to replace it.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class SearchModifiedEventArgs : EventArgs
    {
        private Search _search;

        public SearchModifiedEventArgs(Search search)
        {
            this._search = search;
        }

        public Search Search
        {
            get { return _search; }
        }
    }
}
