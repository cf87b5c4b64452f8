/*
 * Holds a serializable reply to a mobile mail operation: the id of the message it answers, the
 * type of that message, a success flag and reply text.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class MailOperationReplyContent
    {
        #region Fields

        private Guid _mobileMessageId;
        private MobileMessageTypes _originatingMessageType;
        private bool _mailOperationSucceeded;
        /// <summary>
        /// Starts as an empty string rather than null, so the reply text is never null unless a
        /// caller sets it to null.
        /// </summary>
        private string _mailOperationReply = String.Empty;

        #endregion

        #region Constructor
        public MailOperationReplyContent() { }
        #endregion


        #region Properties

        public Guid MobileMessageId
        {
            get { return _mobileMessageId; }
            set { _mobileMessageId = value; }
        }

        public MobileMessageTypes OriginatingMessageType
        {
            get { return _originatingMessageType; }
            set { _originatingMessageType = value; }
        }

        public string MailOperationReply
        {
            get { return _mailOperationReply; }
            set { _mailOperationReply = value; }
        }

        public bool MailOperationSucceeded
        {
            get { return _mailOperationSucceeded; }
            set { _mailOperationSucceeded = value; }
        }

        #endregion    
    
    }
}
