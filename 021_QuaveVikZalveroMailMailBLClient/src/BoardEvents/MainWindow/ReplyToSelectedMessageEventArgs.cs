using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    /// <summary>
    /// Shares its shape with the reply-all event, so listeners tell the two apart by type.
    /// </summary>
    public class ReplyToSelectedMessageEventArgs : EventArgs
    {
        private bool _includeBody;

        /// <summary>
        /// Inidicate that the new message should reply to the person that the unread or read message was sent from
        /// </summary>
        /// <param name="includeBody"></param>
        public ReplyToSelectedMessageEventArgs(bool includeBody)
        {
            this._includeBody = includeBody;
        }

        /// <summary>
        /// True includes the original body in the reply, and false omits it.
        /// </summary>
        public bool IncludeBody
        {
            get { return _includeBody; }
        }
    }
}
