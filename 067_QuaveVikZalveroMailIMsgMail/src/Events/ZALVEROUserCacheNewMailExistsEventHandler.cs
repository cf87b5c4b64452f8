using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Events
{
    /// <summary>
    /// Event handler for new mail in one of the user cache folders
    /// </summary>
    public delegate void ZALVEROUserCacheNewMailExistsEventHandler(object sender, ZALVEROUserCacheNewMailExistsEventArgs e);

    /// <summary>
    /// ZALVERO new mail event args class.
    /// </summary>
    public class ZALVEROUserCacheNewMailExistsEventArgs : EventArgs
    {
        #region Fields (4) 

        /// <summary>
        /// The new message that has arrived for a user.
        /// </summary>
        public readonly MailMessageUIModel ZALVERONewMessage;
        /// <summary>
        /// The ID of the folder holding the new message.
        /// </summary>
        public readonly System.Guid ZALVERONewMessageFolderID;
        /// <summary>
        /// The count of the messages in the new Msg folder.
        /// </summary>
        public readonly int ZALVERONewMessageCount;

        /// <summary>
        /// The empty default is always replaced by the constructor argument, which may be null.
        /// </summary>
        public readonly string ZALVEROUserCacheMsgProcessorCol = string.Empty;
        #endregion Fields 


        /// <summary>
        /// All four fields are readonly, so the args cannot change after they are raised. The count
        /// is a separate value and is not derived from the message.
        /// </summary>
        public ZALVEROUserCacheNewMailExistsEventArgs(string zalveroUserCacheMsgProcessorCol, Guid zalveroNewMessageFolderID, MailMessageUIModel zalveroNewMessage, int zalveroNewMessageCount)
        {
            this.ZALVEROUserCacheMsgProcessorCol = zalveroUserCacheMsgProcessorCol;
            this.ZALVERONewMessageFolderID = zalveroNewMessageFolderID;
            this.ZALVERONewMessage = zalveroNewMessage;
            this.ZALVERONewMessageCount = zalveroNewMessageCount;
        }
    }
    

}
