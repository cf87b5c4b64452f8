using System;
using System.Collections.Generic;
using JalvoLix;
using QuaveVik.Zalvero.Mail.IMsgMail.Events;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
    /// <summary>
    /// The module user list from the switch, and new mail found by the user caches.
    /// </summary>
    partial class MessageProcessing
    {
        /// <summary>
        /// The list holds one record per signed-on unit (the UserListHelper columns, '|' between them). Each
        /// unit gets a user cache (login, credential, mail business); caches of units no longer listed are
        /// dropped.
        /// </summary>
        private void newProcessUserList(string userList, string mpsPath)
        {
            DOList list = new DOListClass();
            ENUM_DOLIST_IMPORT_METHOD importMethod = ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited;
            ENUM_DOLIST_EXPORT_METHOD exportMethod = ENUM_DOLIST_EXPORT_METHOD.enemPIPEDelimited;
            bool extendedData = false, extendedTags = false;
            int start = 1, end = 0;
            list.Import(ref importMethod, ref userList);
            string rows = list.Export(ref exportMethod, ref extendedData, ref start, ref end, ref extendedTags);

            lock (userCacheListLock)
            {
                List<UserCache> listed = new List<UserCache>();
                foreach (string row in rows.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] item = row.Split('|');
                    if (item.Length < UserListHelper.culMsgProcessorCol)
                    {
                        continue;
                    }
                    string userCacheKey = string.Format("{0}~{1}~{2}", item[6], item[5], item[2]);
                    UserCache userCache = getUserCacheFromStringArray(item, _passwordConstant, mpsPath);
                    if (userCache != null)
                    {
                        if (!userCacheList.ContainsKey(userCacheKey))
                        {
                            userCacheList.Add(userCacheKey, userCache);
                            loginIDandSystemList[string.Format("{0}~{1}", userCache.LoginID.Trim(), userCache.System.Trim())] = userCacheKey;
                        }
                        listed.Add(userCache);
                    }
                }
                foreach (UserCache userCache in userCacheList.Values)
                {
                    userCache.MarkedForDeletion = !listed.Contains(userCache);
                }
                purgeUserCacheList();
            }
            callUserListUpdated();
        }

        /// <summary>
        /// New mail in a user's folder goes to the unit as a new-messages content, addressed by the user's
        /// message processor column.
        /// </summary>
        private void tmpUserCache_NewMailExists(object sender, ZALVEROUserCacheNewMailExistsEventArgs e)
        {
            List<MailMessageUIModel> messages = new List<MailMessageUIModel>();
            messages.Add(e.ZALVERONewMessage);
            string content = SerializerHelper.SerializeObject<NewMessagesReceivedContent>(new NewMessagesReceivedContent(e.ZALVERONewMessageFolderID, messages));
            callNewMailExists(e.ZALVEROUserCacheMsgProcessorCol, content, e.ZALVERONewMessageCount);
        }
    }
}
