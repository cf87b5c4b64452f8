using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Events
{
    /// <summary>
    /// ZALVERO new mail event args class.
    /// </summary>
    public class ZALVERONewMailExistsEventArgs : EventArgs
    {
        #region Fields (3) 

        /// <summary>
        /// The new message that has arrived for a user.
        /// </summary>
        public readonly ZalveroRMsg.strMsgZALVEROMessageV2 ZALVERONewMessageHeader;
        /// <summary>
        /// The messages in the new Msg folder.
        /// </summary>
        public readonly string ZALVERONewMessageList;
        /// <summary>
        /// The count of the messages in the new Msg folder.
        /// </summary>
        public readonly int ZALVERONewMessageCount;

        /// <summary>
        /// The header is the record buffer of the ZALVERO message that the new mail answers or is addressed by.
        /// </summary>
        public ZALVERONewMailExistsEventArgs(string zalveroNewMessageHeader, string zalveroNewMessageList, int zalveroNewMessageCount)
        {
            ZALVERONewMessageHeader = new ZalveroRMsg.strMsgZALVEROMessageV2Class();
            ZALVERONewMessageHeader.tRecBuffer = zalveroNewMessageHeader;
            ZALVERONewMessageList = zalveroNewMessageList;
            ZALVERONewMessageCount = zalveroNewMessageCount;
        }
        #endregion Fields 
    }

    /// <summary>
    /// Event handler for new mail in the new folder
    /// </summary>
    public delegate void ZALVERONewMailExistsEventHandler(object sender, ZALVERONewMailExistsEventArgs e);

}
