using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    /// <summary>
    /// Differs from the single-reply event only by its type, so handlers must not treat the two
    /// alike.
    /// </summary>
    public class ReplyAllToSelectedMessageEventArgs : EventArgs
    {
        private bool _includeBody;

        /// <summary>
        /// Inidicate that the new message should reply to list of people to whom the unread or read message was sent
        /// </summary>
        /// <param name="includeBody"></param>
        public ReplyAllToSelectedMessageEventArgs(bool includeBody)
        {
            this._includeBody = includeBody;
        }

        /// <summary>
        /// True asks for the original body in the reply, and false leaves it out.
        /// </summary>
        public bool IncludeBody
        {
            get { return _includeBody; }
        }
    }
}
