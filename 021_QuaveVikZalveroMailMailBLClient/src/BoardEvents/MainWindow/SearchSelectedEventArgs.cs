/*
 * Wraps one Search reference for a selection event; it is kept as passed, and null reaches
 * handlers unchanged.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class SearchSelectedEventArgs : EventArgs
    {
        private Search _search;

        public SearchSelectedEventArgs(Search search)
        {
            this._search = search;
        }

        public Search Search
        {
            get { return _search; }
        }
    }
}
