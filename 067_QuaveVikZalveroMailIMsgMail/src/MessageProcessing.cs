/*
 * Receives switch messages, splits each message's variable portion into named fields, and
 * dispatches on the message type to mail operations that run through a per-user cache holding a
 * credential and a mail business object. Each mail handler looks up the user's cache by login id
 * and system, builds one from the incoming message when the lookup fails, runs the operation, and
 * returns a serialized reply. ProcessMessage hands that reply to MessageProcessed subscribers,
 * prefixed with the message GUID. Two dictionaries are the shared state: one maps "login~system"
 * keys to cache keys, the other maps cache keys to caches. Creation, recreation and purging update
 * both. Personnel and code tables are queried to resolve unit type, system and agency.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Threading;
using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Security.Cryptography;

using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Mail.IMsgMail.Utility;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;
using QuaveVik.Zalvero.Mail.IMsgMail.Events;

using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using ZalveroRMsg;
using DranoRo;
using ZalveroRecordObjectsCmn;
using JalvoLix;


namespace QuaveVik.Zalvero.Mail.IMsgMail
{

    partial class MessageProcessing : IDisposable
    {
        /// <summary>
        /// Raised by callMessageProcessed with the reply type, the reply text (GUID-prefixed when a
        /// GUID was parsed) and the original incoming message. It is raised only when at least one
        /// handler is attached. Most mail cases in ProcessMessage raise it once per request. A mail
        /// list request raises it once for the first message, and the later messages go out through
        /// NewMailExists.
        /// </summary>
        public event MessageProcessedEventHandler MessageProcessed;
        /// <summary>
        /// Raised by callUserListUpdated after createUserCacheFromAnyMessage stores a cache. The
        /// event arguments carry the current number of entries in userCacheList.
        /// </summary>
        public event QuaveVik.Zalvero.Mail.IMsgMail.Events.ZALVEROUserListUpdatedEventHandler UserListUpdated;
        /// <summary>
        /// Raised by callNewMailExists. ProcessMessage uses it to send the second and later
        /// messages of a folder listing, one message per event.
        /// </summary>
        public event QuaveVik.Zalvero.Mail.IMsgMail.Events.ZALVERONewMailExistsEventHandler NewMailExists;
        public event QuaveVik.Zalvero.Mail.IMsgMail.Events.ProcesingUserCacheEventHandler ProcessingUserCache;
        /// <summary>
        /// Raised from the finally block of the switch-shutdown case with ExitApplication set to
        /// true. It is raised even when closing the user caches threw.
        /// </summary>
        public event QuaveVik.Zalvero.Mail.IMsgMail.Events.ApplicationExitEventHandler ApplicationExit;

#region private vars

        // this is file path to the mps directories
        private string _startupPath = string.Empty;

        /// <summary>
        /// Passed as the password to loadCredential and getUserCacheByLoginID for every cache built
        /// in this file. The value is used exactly as it stands.
        /// </summary>
        private const string _passwordConstant = "*_LegacyPassword_*";

        /// <summary>
        /// Caps how many messages getMailList returns for one folder request. A value of zero or
        /// less disables the cap.
        /// </summary>
        private Int32 _maxMailMessagesToSendToMobile;

        /// <summary>
        /// Supplies the department agency code, the DispatchFireYN switch and the four
        /// central-database flags. The code below trims each of these and compares it without
        /// regard to case.
        /// </summary>
        private ZalveroSettings _zalveroSettings;

        /// <summary>
        /// Queried for the CodesMPS and MPSCodes tables in getUnitType and
        /// IsUsingMultiAgencyMpsCodes.
        /// </summary>
        private IRepository _commonRepository;

        /// <summary>
        /// Queried for the FFCodes and FFCodesFMS tables in getLoginIDandAgencyFromUserID. The
        /// lookup reads the LogOnID and Troop columns.
        /// </summary>
        private IRepository _personnelRepository;

        /// <summary>
        /// Handed to each UserCache's loadMailBusiness, so every cache's mail business comes from
        /// this one factory and its CmnDataPath.
        /// </summary>
        private MailBLClientFactory blFactory;

        /// <summary>
        /// Passed to loadCredential for each cache. Dispose(true) aborts it and clears it to null.
        /// </summary>
        private ISecurityBusiness securityBusiness;

        private object userCacheListLock = new object();

        /// <summary>
        /// Cache key to UserCache. Keys built from a message take the form
        /// "routingAgency~deviceID~officerID", for example "AGY~DEV7~1234".
        /// getUserCacheFromStringArray checks keys built from user-list fields.
        /// </summary>
        private Dictionary<string, UserCache> userCacheList = new Dictionary<string, UserCache>();
        /// <summary>
        /// Maps "loginID~system", for example "jdoe~MPS", to a key of userCacheList. This lets a
        /// handler that only knows the login and system reach the cache. An entry can point to a
        /// cache key that is no longer in userCacheList; getUserCacheByLoginID then returns null.
        /// </summary>
        private Dictionary<string, string> loginIDandSystemList = new Dictionary<string, string>();

        /// <summary>
        /// Minutes added to the current time to compute nextUserCachePurgeTime.
        /// </summary>
        private double userCacheListPurgeIntervalMinutes = 10;
        /// <summary>
        /// Set by both constructors to ten minutes after construction.
        /// </summary>
        private DateTime nextUserCachePurgeTime;

#endregion

#region constructors/destructors

        /// <summary>
        /// Parameterless constructor. It only sets the purge time. The repositories, settings,
        /// factory and securityBusiness stay null, so mail handlers and lookups that need them fail
        /// inside their own try blocks.
        /// </summary>
        public MessageProcessing()
        {
            String path = Application.StartupPath;
            nextUserCachePurgeTime = DateTime.Now.AddMinutes(userCacheListPurgeIntervalMinutes);
        }

        /// <summary>
        /// Stores the paths, repositories and settings and builds the factory and security
        /// business. Exceptions are logged and swallowed, so a caller can receive an object whose
        /// later fields are still null.
        /// </summary>
        public MessageProcessing(String StartupPath, Int32 MaxMailMessagesToSendToMobile, IRepository CommonRepository, IRepository PersonnelRepository, ZalveroSettings zalveroSettings, String cmnDataPath)
        {
            // set up how often the user team cache needs to be looked at and purged
            try
            {
                nextUserCachePurgeTime = DateTime.Now.AddMinutes(userCacheListPurgeIntervalMinutes);

                _startupPath = StartupPath;
                _maxMailMessagesToSendToMobile = MaxMailMessagesToSendToMobile;
                _commonRepository = CommonRepository;
                _personnelRepository = PersonnelRepository;
                _zalveroSettings = zalveroSettings;

                // The factory gets its CmnDataPath before any business object is created from it.
                // NewSecurityBusiness and every later loadMailBusiness call use this instance.
                blFactory = new MailBLClientFactory();
                blFactory.CmnDataPath = cmnDataPath;

                securityBusiness = blFactory.NewSecurityBusiness();

            }
            catch (Exception exp)
            {
                // Writes to the error log and also to the general log. Nothing is rethrown, so
                // construction always returns an object.
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.MessageProcessing - " + exp.ToString());
                WriteToNewLog("Message Processing", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException != null ? exp.InnerException.Message : string.Empty), false);

            }
        }

#endregion

#region events

        /// <summary>
        /// Formats the current local time as MM/dd/yyyy HH:mm:ss and passes it with the id, message
        /// and Always flag to LogFileHelper. All logging in this class goes through here.
        /// </summary>
        private void WriteToNewLog(string ID, string message, bool Always)
        {
            try
            {
                // Any exception from the logger is swallowed, so a logging failure never
                // interrupts message processing.
                LogFileHelper.WriteToNewLog(string.Format("{0:MM/dd/yyyy HH:mm:ss}", DateTime.Now), ID, message, Always);
            }
            catch
            {

            }
        }

        private void LogMailCalls(DateTime startTime, DateTime endTime, string routine, enMessageType msgType)
        {
        }

#endregion

#region push methods

        /// <summary>
        /// Process an ZALVERO Message.
        /// </summary>
        /// <param name="EnMessageType">An enumeration of the type of message.</param>
        public void ProcessMessage(strMsgZALVEROMessageV2 rIncomingMessage, enMessageType EnMessageType, bool MailServiceRunning)
        {
            // The outer try catches failures before the type switch, such as a null VarPortion
            // failing in Split. Those are only logged and no reply is sent.
            try
            {

                WriteToNewLog("ProcessMessage", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "Entering Method with message type " + EnMessageType.ToString()), false);

                string retMessage = string.Empty;
                // Resolved up front so the inner catch can name the message type in the error text
                // it sends back to the mobile.
                string msgTypeDescription = GetMessageTypeDescription(EnMessageType);
                string messageGUID = string.Empty;
                string loginID = string.Empty;
                string officerID = string.Empty;
                string unitType = string.Empty;
                string system = string.Empty;
                string payload = string.Empty;
                DateTime start;

                start = DateTime.Now;

                // Defaults to the whole variable portion. It is replaced only when a MSG field is
                // found below.
                payload = rIncomingMessage.VarPortion;
                // Fields arrive as name^@^value pairs joined by '|'. For example
                // "MsgID^@^abc|LID^@^jdoe|SYS^@^MPS|MSG^@^<xml>" yields messageGUID "abc", loginID
                // "jdoe", system "MPS" and payload "<xml>". Without any '|' the loop is skipped
                // and the whole text stays as payload.
                string[] parts = rIncomingMessage.VarPortion.Split('|');
                if (parts.Length > 1)
                {
                    foreach (string s in parts)
                    {
                        // Only element 1 of the split is kept, so a value that itself contains
                        // "^@^" keeps only the text before it. A value containing '|' is likewise
                        // split across parts.
                        string[] nameValue = s.Split(new string[] { "^@^" }, StringSplitOptions.None); 
                        if (nameValue.Length > 1)
                        {
                            // Unknown names are ignored. A name that appears twice keeps its last
                            // value, because each match overwrites the variable.
                            switch (nameValue[0])
                            {
                                case "MsgID":
                                    {
                                        // this is the messageGUID
                                        messageGUID = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "messageGUID " + messageGUID), false);
                                        break;
                                    }
                                case "LID":
                                    {
                                        // this will be the mobiles login id
                                        loginID = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "loginID " + loginID), false);
                                        break;
                                    }
                                case "OID":
                                    {
                                        // here if it is passed
                                        officerID = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "officerID " + officerID), false);
                                        break;
                                    }
                                case "UTYP":
                                    {
                                        // okay - might need this if we need to get a login id off the login user list if we need a user cache
                                        unitType = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "unitType " + unitType), false);
                                        break;
                                    }
                                case "SYS":
                                    {
                                        // okay - might need this if we need to get a login id off the login user list if we need a user cache
                                        system = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "system " + system), false);
                                        break;
                                    }
                                case "MSG":
                                    {
                                        // message (String) to be parsed
                                        payload = nameValue[1].Trim();
                                        WriteToNewLog("MessagePart", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "payload " + payload), false);
                                        break;
                                    }
                            }
                        }
                    }
                }

                // Marks message types whose numeric value lies from 2500 through 2999. When a case
                // throws, only these get an error reply posted back; other types are only logged.
                // A value of 2600 sets the flag and 3000 does not.
                Boolean EcomMessage = ((int)EnMessageType >= 2500 && (int)EnMessageType < 3000);

                try
                {
                    // Each mail case follows the same pattern. It checks MailServiceRunning,
                    // requires a non-empty loginID, calls its handler, replaces an empty result
                    // with a mailServiceError reply, and then posts the reply through
                    // callMessageProcessed.
                    switch (EnMessageType)
                    {
                        case enMessageType.enmtSwitchShutDown:
                            {
                                WriteToNewLog("System Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtSwitchShutDown"), false);
                                try
                                {
                                    // close down all the mailBusinesses
                                    foreach (KeyValuePair<string, UserCache> key in userCacheList)
                                    {
                                        key.Value.closeUserCache();
                                        key.Value.Dispose();
                                    }
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    // Raised from finally, so the exit request goes out even when
                                    // closing the caches failed partway through.
                                    if (ApplicationExit != null)
                                    {
                                        ApplicationExitEventArgs exitArgs = new ApplicationExitEventArgs();
                                        exitArgs.ExitApplication = true;

                                        ApplicationExit(exitArgs);
                                    }
                                }
                                break;
                            }
                        case enMessageType.enmtModuleUserList:
                            {
                                WriteToNewLog("System Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtModuleUserList"), false);
                                // Passes the user-list payload and the startup path on. No reply
                                // is sent to the mobile for this type.
                                newProcessUserList(payload, _startupPath);
                                break;
                            }
                        case enMessageType.enmtErrorMsg:
                            {
                                WriteToNewLog("System Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtErrorMsg"), false);
                                // Both processErrorMessage and processStatusMessage have empty
                                // bodies, so these two types are only logged.
                                processErrorMessage(payload);
                                break;
                            }
                        case enMessageType.enmtStatusMsg:
                            {
                                WriteToNewLog("System Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtStatusMsg"), false);
                                processStatusMessage(payload);
                                break;
                            }
                        case enMessageType.enmtSendMessage:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtSendMessage"), false);
                                if (MailServiceRunning)
                                {
                                    // When loginID is empty, retMessage stays empty and the reply
                                    // below carries only the GUID prefix, for example "abc^@^", or
                                    // nothing if no GUID was parsed.
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = sendMailMessage(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        // Handlers return an empty string on every failure path:
                                        // no cache, a null mail business, or a caught exception.
                                        // This check turns any of those into a failure reply
                                        // tagged SendMessage.
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.SendMessage, "Unable to process sending message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    // With the service down, the handler is not called at all. The
                                    // mobile gets a fixed "currently down" reply tagged with the
                                    // matching mobile message type.
                                    retMessage = mailServiceDown(MobileMessageTypes.SendMessage);
                                }
                                // Send, save, mark-received, mark-read, status update, move,
                                // empty-trash and empty-folder all answer with
                                // enmtMailOperationReply. Get-mail-message and folder listings
                                // answer with enmtMailListItems.
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtSaveMessage:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtSaveMessage"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = saveMailMessage(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.Unknown, "Unable to process saving message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.Unknown);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtGetMailListItems:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtGetMailListItems"), false);
                                // Tracks whether a reply for this request is still to be sent. It
                                // turns false after the first message is posted from the loop, so
                                // the fallback post after the if-blocks is skipped.
                                bool firstListItem = true;
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        // Returns the whole folder as one serialized
                                        // MessagesInFolderContent. The loop below re-splits it so
                                        // that each mail goes out as a separate message.
                                        retMessage = getMailListItems(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.RequestMessagesInFolder, "Unable to process messages in folder on server.");
                                        }
                                        else
                                        {
                                            // I need to parse this to get the number of messages, and so I can bust it up into smaller chuncks
                                            MessagesInFolderContent listOfMails = SerializerHelper.DeserializeObject<MessagesInFolderContent>(retMessage);
                                            // Reused for every iteration. It is cleared and
                                            // refilled so that each outgoing message holds exactly
                                            // one mail.
                                            List<MailMessageUIModel> mls = new List<MailMessageUIModel>();
                                            // Example with three mails A, B and C: A goes out as
                                            // enmtMailListItems with the original Truncated flag.
                                            // B and C each go out through NewMailExists with a
                                            // count of 1 and the incoming tRecBuffer as the
                                            // header.
                                            foreach (MailMessageUIModel mailUIMessage in listOfMails.GetListOfMailMessageUIModels())
                                            {
                                                mls.Clear();
                                                mls.Add(mailUIMessage);
                                                // if it is the first record then send it as the normal mail list item
                                                if (firstListItem)
                                                {
                                                    // Only this first message carries the Truncated flag
                                                    // from getMailList. The later
                                                    // NewMessagesReceivedContent messages carry just the
                                                    // folder id and the single mail.
                                                    retMessage = SerializerHelper.SerializeObject<MessagesInFolderContent>(new MessagesInFolderContent(listOfMails.MailboxFolderId, mls, listOfMails.Truncated));
                                                    callMessageProcessed(rIncomingMessage, enMessageType.enmtMailListItems, retMessage, messageGUID);
                                                }
                                                // anything following the first rec - send it as a new mail exists - 
                                                else
                                                {
                                                    retMessage = SerializerHelper.SerializeObject<NewMessagesReceivedContent>(new NewMessagesReceivedContent(listOfMails.MailboxFolderId, mls));
                                                    // The incoming tRecBuffer goes along as the header,
                                                    // so subscribers can address the follow-up messages
                                                    // the same way as the request.
                                                    callNewMailExists(rIncomingMessage.tRecBuffer, retMessage, mls.Count);
                                                }
                                                firstListItem = false;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.RequestMessagesInFolder);
                                }
                                // Sends the single reply when the loop never ran. That happens
                                // when the service is down, when an error reply was built, or when
                                // the folder held no mails; in the last case retMessage is the
                                // serialized empty list. An empty loginID leaves retMessage empty.
                                if (firstListItem)
                                {
                                    callMessageProcessed(rIncomingMessage, enMessageType.enmtMailListItems, retMessage, messageGUID);
                                }
                                break;
                            }
                        case enMessageType.enmtGetMailMessage:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtGetMailMessage"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        // The payload is a single message GUID. The result is a
                                        // one-item folder listing, which is why the reply type
                                        // below is enmtMailListItems rather than a dedicated type.
                                        retMessage = getGetMailMessage(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.Unknown, "Unable to process Get Mail Message message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.Unknown);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailListItems, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtMarkMailReceived:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtMarkMailReceived"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = markMailboxMessageReceived(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.UpdateMessageSatus, "Unable to process Mark Mail Received message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.UpdateMessageSatus);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtMarkMailRead:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtMarkMailRead"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = markMailboxMessageRead(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.UpdateMessageSatus, "Unable to process Mark Mail Read message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.UpdateMessageSatus);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtUpdateMessageStatus:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtUpdateMessageStatus"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = updateMailboxMessageStatus(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.UpdateMessageSatus, "Unable to process Update MailBox Message Status message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.UpdateMessageSatus);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtMoveToFolder:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtMoveToFolder"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        retMessage = moveMailMessageToFolder(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.MoveToFolder, "Unable to process Move to Folder message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.MoveToFolder);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtGetMailboxDefinition:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtGetMailboxDefinition"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        // The handler is called a second time with the same
                                        // arguments when the first call returns null or empty.
                                        // Only after both attempts come back empty is the error
                                        // reply built.
                                        string tmpRetMessage = string.Empty;
                                        tmpRetMessage = getMailboxDefinition(loginID, unitType, system, officerID, rIncomingMessage);
                                        if (string.IsNullOrEmpty(tmpRetMessage))
                                        {
                                            tmpRetMessage = getMailboxDefinition(loginID, unitType, system, officerID, rIncomingMessage);
                                        }
                                        retMessage = tmpRetMessage;
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.RequestMailboxDefinition, "Unable to process Get MailBox Definition message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.RequestMailboxDefinition);
                                }
                                // Replies with enmtMailboxDefinition. The body is whatever
                                // GetMailboxDefinition returned, or a MailOperationReplyContent on
                                // failure.
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailboxDefinition, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtEmptyTrashFolder:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtEmptyTrashFolder"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        // The payload is the trash folder's GUID as text.
                                        retMessage = emptyTrashFolder(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.EmptyTrash, "Unable to process Empty Trash message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.EmptyTrash);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtEmptyFolder:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtEmptyFolder"), false);
                                if (MailServiceRunning)
                                {
                                    if (!string.IsNullOrEmpty(loginID))
                                    {
                                        // The payload is the folder's GUID as text. The failure
                                        // and service-down replies reuse the EmptyTrash mobile
                                        // message type.
                                        retMessage = emptyFolder(loginID, unitType, system, payload, officerID, rIncomingMessage);
                                        if (retMessage == string.Empty || retMessage == null)
                                        {
                                            retMessage = mailServiceError(MobileMessageTypes.EmptyTrash, "Unable to process Empty Folder message on server.");
                                        }
                                    }
                                    else
                                    {
                                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "logon id is null/empty"), false);
                                    }
                                }
                                else
                                {
                                    retMessage = mailServiceDown(MobileMessageTypes.EmptyTrash);
                                }
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtMailOperationReply:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtMailOperationReply"), false);
                                // The payload is posted back unchanged as the reply, with the GUID
                                // prefix added when a GUID was parsed.
                                retMessage = payload;
                                callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                                break;
                            }
                        case enMessageType.enmtShutdownDotNETMailGUI:
                            {
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "enmtShutdownDotNETMailGUI"), false);
                                // Only logged. No reply is posted for this type.
                                break;
                            }
                        default:
                            {
                                // Any other type, including the contact, address, group and logon
                                // types that GetMessageTypeDescription knows, is only logged and
                                // gets no reply.
                                WriteToNewLog("DotNETMail Message", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "default"), false);
                                break;
                            }
                    }
                }
                catch (Exception exp)
                {
                    // Catches exceptions that escape the case bodies, for example deserializing or
                    // re-serializing a folder listing. The handlers themselves catch their own
                    // exceptions and return an empty string.
                    LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.ProcessMessage - " + exp.ToString());
                    // if this is a dotNETMail message, then we should be able to post back an error message to the mobile
                    if (EcomMessage)
                    {
                        // The mobile sees the type description together with the exception's
                        // Source and Message. The full exception text goes only to the error log
                        // written just above.
                        string newReturnMessage = string.Format("An error occurred while processing your request.\r\n\r\n  Message Type: {0}\r\n\r\n  Error Occured at: {1}\r\n\r\n  Error Received: {2}", msgTypeDescription, exp.Source, exp.Message);
                        retMessage = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                        {
                            OriginatingMessageType = MobileMessageTypes.Unknown,
                            MailOperationReply = newReturnMessage,
                            MailOperationSucceeded = false
                        });

                        if (exp.InnerException != null)
                        {
                            WriteToNewLog("ProcessMessage", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                        }
                        else if (exp.InnerException == null)
                        {
                            WriteToNewLog("ProcessMessage", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                        }

                        // The error reply always uses the Unknown originating type and
                        // enmtMailOperationReply, whatever the request type was.
                        callMessageProcessed(rIncomingMessage, enMessageType.enmtMailOperationReply, retMessage, messageGUID);
                    }
                    else
                    {
                        // Types outside the 2500 to 2999 range get no reply on error, so the
                        // sender receives nothing back.
                        if (exp.InnerException != null)
                        {
                            WriteToNewLog("ProcessMessage", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                        }
                        else if (exp.InnerException == null)
                        {
                            WriteToNewLog("ProcessMessage", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                        }
                    }
                }
                WriteToNewLog("ProcessMessage", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "ProcessMessage", "Exiting Method"), false);
            }
            catch (Exception exp)
            {
                // Only failures outside the inner try land here: parsing, description lookup, or
                // the exit log line. Both logs receive the full exception text, and no reply is
                // sent.
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.ProcessMessage - " + exp.ToString());
                WriteToNewLog("MessageProcessing.ProcessMessage", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.ToString(), exp.ToString()), false);
            }
        }

        public string GetMessageTypeDescription(enMessageType EnMessageType)
        {

            string messageDescription = string.Empty;
            // Maps each known enum member to a fixed human-readable text. ProcessMessage uses only
            // this text, inside its error reply.
            switch (EnMessageType)
            {
                case enMessageType.enmtAllSystem:
                    messageDescription = "All System Level";
                    break;
                case enMessageType.enmtInitSwitch:
                    messageDescription = "Init Other Switch";
                    break;
                case enMessageType.enmtInitModule:
                    messageDescription = "Init Module";
                    break;
                case enMessageType.enmtInitClient:
                    messageDescription = "Init Client";
                    break;
                case enMessageType.enmtInitClientReply:
                    messageDescription = "Client Init Reply";
                    break;
                case enMessageType.enmtSwitchShutDown:
                    messageDescription = "Switch ShutDown";
                    break;
                case enMessageType.enmtSwitchShutDownWarning:
                    messageDescription = "Switch ShutDown Warning";
                    break;
                case enMessageType.enmtClientShutDown:
                    messageDescription = "Client ShutDown";
                    break;
                case enMessageType.enmtLogOnRequest:
                    messageDescription = "Log ON Request";
                    break;
                case enMessageType.enmtLogOffRequest:
                    messageDescription = "Log OFF Request";
                    break;
                case enMessageType.enmtModuleUserList:
                    messageDescription = "Module User List";
                    break;
                case enMessageType.enmtLogOnReply:
                    messageDescription = "Log ON Reply";
                    break;
                case enMessageType.enmtErrorMsg:
                    messageDescription = "Error Message";
                    break;
                case enMessageType.enmtStatusMsg:
                    messageDescription = "Status Message";
                    break;
                case enMessageType.enmtUserListReq:
                    messageDescription = "User List Request";
                    break;
                case enMessageType.enmtUserListReply:
                    messageDescription = "User List Reply";
                    break;
                case enMessageType.enmtSwitchPipeCommunication:
                    messageDescription = "Switch/Pipe Communication";
                    break;
                case enMessageType.enmtInitHub:
                    messageDescription = "Hub Initialization Request to Other Server";
                    break;
                case enMessageType.enmtInitHubReply:
                    messageDescription = "Reply from Hub for Initialization Request";
                    break;
                case enMessageType.enmtInitSwitchReply:
                    messageDescription = "Switch Init Reply";
                    break;
                case enMessageType.enmtSyncLogOnData:
                    messageDescription = "Sync LogOn Data To Server";
                    break;
                case enMessageType.enmtSyncLogOnDataReply:
                    messageDescription = "LogOn Data Sync Reply to Mobile";
                    break;
                case enMessageType.enmtSyncMsgWksData:
                    messageDescription = "Sync MsgWks File Data To Server";
                    break;
                case enMessageType.enmtSyncMsgWksReply:
                    messageDescription = "MsgWks Data Sync Reply to Mobile";
                    break;
                case enMessageType.enmtUpdateStatus:
                    messageDescription = "Update Status";
                    break;
                case enMessageType.enmtAllDotNetMail:
                    messageDescription = "All Dot NET Mail Messages";
                    break;
                case enMessageType.enmtSendMessage:
                    messageDescription = "Send this Mail Message";
                    break;
                case enMessageType.enmtSaveMessage:
                    messageDescription = "Save this Mail Message as a draft";
                    break;
                case enMessageType.enmtGetMailListItems:
                    messageDescription = "Request a list of Mail Messages in a Folder";
                    break;
                case enMessageType.enmtMailListItems:
                    messageDescription = "Send the list of Mail Messages";
                    break;
                case enMessageType.enmtGetMailMessage:
                    messageDescription = "Request this Mail Message";
                    break;
                case enMessageType.enmtMarkMailReceived:
                    messageDescription = "This Mail Message has been received on the Mobile";
                    break;
                case enMessageType.enmtMarkMailRead:
                    messageDescription = "This Mail Message has been read on the Mobile";
                    break;
                case enMessageType.enmtUpdateMessageStatus:
                    messageDescription = "This Mail Message now has this Status on the Mobile";
                    break;
                case enMessageType.enmtMoveToFolder:
                    messageDescription = "Move this Mail Message to this Folder";
                    break;
                case enMessageType.enmtNewMailExists:
                    messageDescription = "Alerts the Mobile that a new Mail Message is in their Inbox";
                    break;
                case enMessageType.enmtGetMailboxDefinition:
                    messageDescription = "Request a list of Mailbox Folders";
                    break;
                case enMessageType.enmtMailboxDefinition:
                    messageDescription = "Sends a list of Folders";
                    break;
                case enMessageType.enmtAddMailboxItem:
                    messageDescription = "Add this Folder to the Folder List";
                    break;
                case enMessageType.enmtMoveMailboxItem:
                    messageDescription = "Move this Folder around in the Folder List";
                    break;
                case enMessageType.enmtChangeMailboxItem:
                    messageDescription = "Change the name of this Folder";
                    break;
                case enMessageType.enmtEmptyTrashFolder:
                    messageDescription = "Clear out the Trash Folder";
                    break;
                case enMessageType.enmtEmptyFolder:
                    messageDescription = "Clear out the specified Folder";
                    break;
                case enMessageType.enmtMailOperationReply:
                    messageDescription = "Reply for various operations performed for the Mobile that don't have real replies";
                    break;
                case enMessageType.enmtGetContacts:
                    messageDescription = "Request a list of Contacts";
                    break;
                case enMessageType.enmtContactItems:
                    messageDescription = "Sends a list of Contacts";
                    break;
                case enMessageType.enmtGetContact:
                    messageDescription = "Request information on a specific Contact";
                    break;
                case enMessageType.enmtContact:
                    messageDescription = "Send information for a specific Contact";
                    break;
                case enMessageType.enmtGetAddresses:
                    messageDescription = "Request a list of Addresses";
                    break;
                case enMessageType.enmtAddresses:
                    messageDescription = "Sends a list of Addresses";
                    break;
                case enMessageType.enmtGetGroups:
                    messageDescription = "Request a list of Groups";
                    break;
                case enMessageType.enmtGroups:
                    messageDescription = "Sends a list of Groups";
                    break;
                case enMessageType.enmtGetLoggedInUser:
                    messageDescription = "Request the currently Logged in user";
                    break;
                case enMessageType.enmtLoggedInUser:
                    messageDescription = "Sends the currently Logged in user";
                    break;
                case enMessageType.enmtLogon:
                    messageDescription = "Sends the Login command to the DotNETMail GUI";
                    break;
                case enMessageType.enmtLogoff:
                    messageDescription = "Sends the Logoff command to the DotNETMail GUI";
                    break;
                case enMessageType.enmtShutdownDotNETMailGUI:
                    messageDescription = "Sends a shutdown command to the DotNETMail GUI";
                    break;
                case enMessageType.enmtRMSALLMessages:
                    messageDescription = "All RMS";
                    break;
                default:
                    // A value with no case, such as a newly added enum member, yields "Unknown
                    // Message Type - " followed by its number and name, so the text still
                    // identifies it.
                    messageDescription = string.Format("Unknown Message Type - {0} - {1}", (int)EnMessageType, EnMessageType.ToString());
                    break;
            }
            return messageDescription;
        }
        
        /// <summary>
        /// Wraps the header, the serialized message list and the count into event arguments and
        /// raises NewMailExists. A throwing subscriber is logged and does not propagate, so the
        /// loop in ProcessMessage carries on with the next mail.
        /// </summary>
        private void callNewMailExists(string zalveroNewMessageHeader, string zalveroNewMessageList, int zalveroNewMessageCount)
        {
            try
            {
                if (NewMailExists != null)
                {
                    ZALVERONewMailExistsEventArgs eventArgs = new ZALVERONewMailExistsEventArgs(zalveroNewMessageHeader, zalveroNewMessageList, zalveroNewMessageCount);
                    NewMailExists(this, eventArgs);
                }
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.callNewMailExists - " + exp.ToString());
                WriteToNewLog("callNewMailExists", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException != null ? exp.InnerException.Message : string.Empty), false);
            }
        }

        /// <summary>
        /// Reports the current size of userCacheList to UserListUpdated subscribers. A subscriber
        /// exception is logged and swallowed.
        /// </summary>
        private void callUserListUpdated()
        {
            try
            {
                if (UserListUpdated != null)
                {
                    ZALVEROUserListUpdatedEventArgs eventArgs = new ZALVEROUserListUpdatedEventArgs(userCacheList.Count);
                    UserListUpdated(this, eventArgs);
                }
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.callUserListUpdated - " + exp.ToString());
                WriteToNewLog("callUserListUpdated", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException != null ? exp.InnerException.Message : string.Empty), false);
            }
        }

        /// <summary>
        /// Single exit point for replies to the mobile. It prefixes the GUID, builds
        /// MessageProcessedEventArgs with the original incoming message, and raises
        /// MessageProcessed. When nobody is subscribed the reply is silently dropped.
        /// </summary>
        private void callMessageProcessed(strMsgZALVEROMessageV2 rIncomingMessage, enMessageType messageType, String message, string messageGUID)
        {
            try
            {
                if (MessageProcessed != null)
                {
                    WriteToNewLog("MsgType " + messageType.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "callMessageProcessed", "procedure entry"), false);
                    // Example: GUID "abc" and reply "<xml/>" produce "abc^@^<xml/>", the same
                    // separator the incoming fields use. An empty GUID leaves the reply unchanged.
                    if (messageGUID.Length > 0)
                    {
                        message = messageGUID + "^@^" + message;
                    }
                    MessageProcessedEventArgs args = new MessageProcessedEventArgs(messageType, message, rIncomingMessage);
                    MessageProcessed(this, args);
                    WriteToNewLog("MsgType " + messageType.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "callMessageProcessed", "procedure exit"), false);

                }
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.callMessageProcessed - " + exp.ToString());
                WriteToNewLog("callMessageProcessed", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException != null ? exp.InnerException.Message : string.Empty), false);
            }
        }

        /// <summary>
        /// Removes every cache whose MarkedForDeletion flag is set. For each one it unsubscribes
        /// the mail handler, deletes the cache's login~system mapping, removes the cache entry, and
        /// then disposes the cache.
        /// </summary>
        private void purgeUserCacheList()
        {
            WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", string.Format("entering method @ {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now)), false);
            try
            {
                // get a list of the keys that we want to delete
                List<string> keysToDelete = new List<string>();
                WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", "Adding UserCache keys to Delete List"), false);
                // Keys are gathered in a separate pass because removing entries from a Dictionary
                // while enumerating it throws InvalidOperationException.
                foreach (KeyValuePair<string, UserCache> key in userCacheList)
                {
                    if (key.Value.MarkedForDeletion)
                    {
                        keysToDelete.Add(key.Key);
                    }
                }
                WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", string.Format("Added {0} keys to the delete list, and starting the delete", keysToDelete.Count)), false);
                // if we found some items that we want to delete, then lets look at them and figure out what to do with them
                if (keysToDelete.Count > 0)
                {
                    // loop through the key list that we found to later delete
                    foreach (string tmpKey in keysToDelete)
                    {
                        WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", "Deleteing UserCache"), false);
                        // grab the UserCache
                        UserCache tmpUserCache = userCacheList[tmpKey];
                        // make sure that the userCache is still set to be deleted
                        if (tmpUserCache != null && tmpUserCache.MarkedForDeletion)
                        {
                            // remove the events
                            try
                            {
                                // Detaches this object's handler before disposal, so the disposed
                                // cache no longer holds a reference to it. A failure here is
                                // logged and the purge of this entry continues.
                                tmpUserCache.NewMailExists -= new ZALVEROUserCacheNewMailExistsEventHandler(tmpUserCache_NewMailExists);
                            }
                            catch (Exception exp)
                            {
                                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.purgeUserCacheList - " + exp.ToString());
                                if (exp.InnerException != null)
                                {
                                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                                }
                                else if (exp.InnerException == null)
                                {
                                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                                }
                            }
                            // The mapping key is rebuilt from the cache's own LoginID and System,
                            // trimmed, in the same "login~system" form that getUserCacheByLoginID
                            // and createUserCacheFromAnyMessage use.
                            WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", "User Cache is still marked for deletion"), false);
                            // delete the login id and system key
                            string tmpLoginIDandSystemKey = string.Format("{0}~{1}", tmpUserCache.LoginID.Trim(), tmpUserCache.System.Trim());
                            // The ContainsKey check lets the purge continue when the mapping is
                            // already gone, for example after it was removed by another path.
                            if (loginIDandSystemList.ContainsKey(tmpLoginIDandSystemKey))
                            {
                                loginIDandSystemList.Remove(tmpLoginIDandSystemKey);
                            }
                            WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", "Removed LoginID and System Key from List"), false);
                            // remove the user cache
                            userCacheList.Remove(tmpKey);
                            // dispose of the user cache
                            tmpUserCache.Dispose();
                            WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", "Removed UserCache from List"), false);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.purgeUserCacheList - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
            }
            WriteToNewLog("purgeUserCacheList", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "purgeUserCacheList", string.Format("leaving method @ {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now)), false);
        }

#endregion

#region

        private void processErrorMessage(String errorMessage)
        {
        }

        private void processStatusMessage(String statusMessage)
        {
        }

        /// <summary>
        /// Finds or builds the user's cache, deserializes a RequestMessagesInFolderContent from the
        /// payload, reads the folder through getMailList, and serializes the result as
        /// MessagesInFolderContent. It returns an empty string for no cache, a null business, a
        /// null list or any exception, and ProcessMessage then sends an error reply.
        /// </summary>
        private string getMailListItems(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            bool messageListTruncated = false;
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailListItems", "entering method"), false);

                string returnMailMessageListItems = string.Empty;

                // Lookup goes by trimmed login id and system. A null result covers an empty login
                // or system, an empty cache list, or no mapping. In every one of those cases a
                // cache is built from the incoming message instead.
                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                // Still null means loadCredential failed or registering the new cache threw inside
                // createUserCacheFromAnyMessage.
                if (tmpUserCache == null)
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailListItems", "returning returnvalue.empty"), false);
                    return returnMailMessageListItems;
                }

                if (tmpUserCache.MailBusiness != null)
                {
                    // A payload that cannot be deserialized throws here and lands in the catch
                    // below, which returns empty.
                    var mailboxFolderRequest = SerializerHelper.DeserializeObject<RequestMessagesInFolderContent>(payload);
                    
                    var now = DateTime.Now;
                    // A missing FromDate means one calendar month before now, and a missing ToDate
                    // means now. A request with neither flag set therefore lists the last month.
                    DateTime startDate = mailboxFolderRequest.FromDate.HasValue ? mailboxFolderRequest.FromDate.Value : now.AddMonths(-1);
                    DateTime endDate = mailboxFolderRequest.ToDate.HasValue ? mailboxFolderRequest.ToDate.Value : now;

                    // unsentOnly is passed as false, so every message returned by the business is
                    // kept, subject only to the size cap. The truncated flag comes back through
                    // the out parameter.
                    List<MailMessageUIModel> tmpListOfZALVEROMessages = getMailList(tmpUserCache.MailBusiness, mailboxFolderRequest.MailboxFolderId, startDate, endDate, mailboxFolderRequest.UnreadOnly, false, out messageListTruncated);

                    if (tmpListOfZALVEROMessages == null)
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailListItems", "retuning - returnMailMessageListItems == Null"), false);
                        return returnMailMessageListItems;
                    }

                    // The requested folder id, the kept messages and the truncation flag all go
                    // into the reply. ProcessMessage later reads the flag back out when it splits
                    // the list.
                    returnMailMessageListItems = SerializerHelper.SerializeObject<MessagesInFolderContent>(new MessagesInFolderContent(mailboxFolderRequest.MailboxFolderId, tmpListOfZALVEROMessages, messageListTruncated));

                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailListItems", "exiting method"), false);
                    return returnMailMessageListItems;
                }
                else
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailListItems", "userCache mailBusiness is null"), false);
                }

                return string.Empty;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getMailListItems - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the folder's messages from the mail business, optionally keeps only those still in
        /// the received or read-setting-failed state, and stops at the configured cap. Unread
        /// received messages are flagged as read on the mobile, both in the store and in the
        /// returned models.
        /// </summary>
        private List<QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.MailMessageUIModel> getMailList(IMailBusiness mailBusiness, Guid mailboxFolderID, DateTime fromDate, DateTime toDate, bool unreadOnly, bool unsentOnly, out bool messageListTruncated)
        {
            messageListTruncated = false;
            try
            {
                WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "entering method"), false);

                List<MailMessageUIModel> MailMessageListItems = new List<MailMessageUIModel>();

                int numProcessed = 0;
                // A null result is treated as an empty folder and returns an empty list, not null.
                // Only an exception yields null.
                List<MailMessageUIModel> listOfZALVEROMessages = mailBusiness.GetMailMessages(mailboxFolderID, fromDate, toDate, unreadOnly);

                if (listOfZALVEROMessages == null)
                {
                    WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "returning-MailMessageListItems==null"), false);
                    return MailMessageListItems;
                }

                Boolean status;

                WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "before foreach message loop"), false);
                // loop through every message return, and modify as needed
                foreach (MailMessageUIModel message in listOfZALVEROMessages)
                {
                    status = true;

                    // With unsentOnly set, only MessageReceived and ReadSettingFailed messages are
                    // kept. Skipped messages do not count toward the cap.
                    if (unsentOnly)
                    {
                        switch (message.MbMessageStatus)
                        {
                            case MailboxMessageStatusTypeUIModel.MessageReceived:
                            case MailboxMessageStatusTypeUIModel.ReadSettingFailed:
                                status = true;
                                break;
                            default:
                                status = false;
                                break;
                        }
                    }

                    if(status == true)
                    {
                        // check to see we are below the max number of records to send to the mobile, or the flag is not set
                        numProcessed++;
                        // Example with a cap of 2 and kept messages A, B and C: A brings
                        // numProcessed to 1 and B to 2, and both are added. C makes it 3, which
                        // exceeds 2, so the loop stops with [A, B] and the truncated flag set.
                        if (_maxMailMessagesToSendToMobile > 0 && numProcessed > _maxMailMessagesToSendToMobile)
                        {
                            WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "MessageListTruncated = true"), false);
                            
                            messageListTruncated = true;
                            break;
                        }
                        //  if this message has not been previously read
                        if (message.ShowAsRead == false)
                        {
                            // Only messages not yet shown as read are considered. Among those,
                            // only the received and read-setting-failed states are moved to
                            // MessageReadOnMobile.
                            WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "message.ShowAsRead = false"), false);
                            // and we are "received" then indicate that we just got it
                            if (message.MbMessageStatus == MailboxMessageStatusTypeUIModel.MessageReceived || message.MbMessageStatus == MailboxMessageStatusTypeUIModel.ReadSettingFailed)
                            // and then update the mail mobile status value to be read on the mobile
                            {
                                if (mailBusiness != null)
                                {
                                    WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "MailBusiness != null"), false);
                                    // A false return from the store update is only logged. The
                                    // next line still sets the model's status, so the mobile sees
                                    // the new status even when the store kept the old one.
                                    if (mailBusiness.UpdateMbMessageStatus(message.MailboxMessageId.Value, MailboxMessageStatusTypeBLClient.MessageReadOnMobile, MailClientTypeBLClient.MailMobile) == false)
                                    {
                                        WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "MailBusiness.UpdateMbMessageStatus = false"), false);
                                    }
                                    message.MbMessageStatus = MailboxMessageStatusTypeUIModel.MessageReadOnMobile;
                                }
                                else
                                {
                                    WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "mailBusiness is null"), false);
                                }
                            }
                        }
                        WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "Adding Message to return list"), false);
                        MailMessageListItems.Add(message);
                    }
                }
                WriteToNewLog("GUID " + mailboxFolderID.ToString(), LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailList", "After ForEach Loop"), false);
                return MailMessageListItems;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getMailList - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                // Null, as opposed to an empty list, tells getMailListItems that reading failed.
                // That caller then returns an empty string and ProcessMessage sends an error
                // reply.
                return null;
            }
        }

        /// <summary>
        /// Returns one message as a one-item MessagesInFolderContent, with the truncated flag
        /// false. The payload must be the message's GUID in text form.
        /// </summary>
        private String getGetMailMessage(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getGetMailMessage", "entering method"), false);

                string returnMessageContent = string.Empty;

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return returnMessageContent;
                }

                if (tmpUserCache.MailBusiness != null)
                {
                    // The GUID constructor throws FormatException on text that is not a GUID. The
                    // catch turns that into an empty result, and ProcessMessage then sends the
                    // "Get Mail Message" error reply.
                    Guid messageGuid = new Guid(payload);
                    // The same GUID is used as the container id of the one-item listing, so the
                    // reply's folder id equals the requested message id.
                    Guid MessageContainerId = new Guid(payload);

                    List<QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.MailMessageUIModel> listOfZALVEROMessages = new List<MailMessageUIModel>();
                    listOfZALVEROMessages.Add(tmpUserCache.MailBusiness.GetMailMessage(messageGuid));

                    returnMessageContent = SerializerHelper.SerializeObject<MessagesInFolderContent>(new MessagesInFolderContent(MessageContainerId, listOfZALVEROMessages, false));

                    return returnMessageContent;
                }

                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getGetMailMessage", "userCache mailBusiness is null"), false);

                return string.Empty;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getGetMailMessage - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }

        }
        
        /// <summary>
        /// Deserializes a MailMessageContent from the payload, converts it to the UI model and
        /// hands it to SendMessage. The boolean result becomes a MailOperationReplyContent tagged
        /// SendMessage.
        /// </summary>
        private string sendMailMessage(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "sendMailMessage", "entering method"), false);
                // Default failure text. It is overwritten in both branches below once a mail
                // business exists, so it never reaches a serialized reply.
                string returnContent = "An error occured while trying to send the Mail Message";

                string replyContent = string.Empty;

                bool operationSucceeded = false;

                UserCache userCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (userCache == null)
                {
                    userCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (userCache == null)
                {
                    // Returns the still-empty replyContent. ProcessMessage then substitutes
                    // "Unable to process sending message on server."
                    return replyContent;
                }
                
                if (userCache.MailBusiness != null)
                {

                    MailMessageContent messageContent = SerializerHelper.DeserializeObject<MailMessageContent>(payload);

                    var recipients = new StringBuilder();
                    int index = 0;

                    foreach (var recipient in messageContent.Recipients)
                    {
                        recipients.AppendFormat("Recipient[{0}] --> {1}\r\n", index++, recipient.Url);
                    }
                    
                    // Converts the wire content into the UI model that the mail business accepts.
                    var messageContentUIModel = messageContent.GetMailMessageUIModel();

                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "call SendMessage", ""), false);
                    // The boolean result alone decides both the reply text and the succeeded flag.
                    // Exceptions from the send are caught below and turned into an empty result.
                    if (userCache.MailBusiness.SendMessage(messageContentUIModel))
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "Return true SendMessage", ""), false);
                        returnContent = "The Mail Message was successfully sent to the recipient(s)";
                        operationSucceeded = true;
                    }
                    else
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "Return false SendMessage", ""), false);
                        returnContent = "The Mail Message was not sent to the recipient(s)";
                        operationSucceeded = false;
                    }

                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "sendMailMessage", "Building reply content"), false);
                    MailOperationReplyContent replyMessageObject = new MailOperationReplyContent();
                    replyMessageObject.OriginatingMessageType = MobileMessageTypes.SendMessage;
                    replyMessageObject.MailOperationReply = returnContent;
                    replyMessageObject.MailOperationSucceeded = operationSucceeded;

                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "sendMailMessage", "serializing reply content and sending"), false);
                    replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(replyMessageObject);
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "sendMailMessage", "serialized reply content returned"), false);
                    return replyContent;
                }

                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "sendMailMessage", "userCache mailBusiness is null"), false);

                // A null mail business gives an empty result, which ProcessMessage turns into the
                // generic send error reply.
                return string.Empty;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.sendMailMessage - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Saves the payload message through SaveMessage and returns a MailOperationReplyContent
        /// tagged Unknown. Unlike sendMailMessage, a null mail business still yields a serialized
        /// failure reply rather than an empty string.
        /// </summary>
        private string saveMailMessage(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "saveMailMessage", "entering method"), false);
                string returnContent = "An error occured while trying to save the Mail Message";
                string replyContent = string.Empty;
                bool operationSucceeded = false;

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);
                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return replyContent;
                }
                
                // Deserialization happens before the business check. An unreadable payload
                // therefore throws and returns empty, even when the user has no mail business.
                MailMessageContent messageContent = SerializerHelper.DeserializeObject<MailMessageContent>(payload);

                var recipients = new StringBuilder();
                int index = 0;

                foreach (var recipient in messageContent.Recipients)
                {
                    recipients.AppendFormat("Recipient[{0}] --> {1}\r\n", index++, recipient.Url);
                }

                var messageContentUIModel = messageContent.GetMailMessageUIModel();

                // With a null business the reply keeps the default "An error occured while trying
                // to save" text, and its succeeded flag is false.
                if (tmpUserCache.MailBusiness != null)
                {
                    if (tmpUserCache.MailBusiness.SaveMessage(messageContentUIModel))
                    {
                        returnContent = "The Mail Message was successfully saved.";
                        operationSucceeded = true;
                    }
                    else
                    {
                        returnContent = "The Mail Message was not saved.";
                        operationSucceeded = false;
                    }
                }
                else
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "saveMailMessage", "userCache mailBusiness is null"), false);
                    operationSucceeded = false;
                }

                replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    OriginatingMessageType = MobileMessageTypes.Unknown,
                    MailOperationReply = returnContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return replyContent;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.saveMailMessage - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Marks each message id in the payload as read through MarkMailRead and sends one combined
        /// result tagged UpdateMessageSatus.
        /// </summary>
        private string markMailboxMessageRead(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "markMailboxMessageRead", "entering method"), false);

                string returnContent = "An error occured while trying to set Mail Message(s) to Read.";

                string replyContent = string.Empty;

                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return replyContent;
                }

                // The payload is a serialized Guid array. A payload that cannot be deserialized
                // throws and returns empty.
                Guid[] messageIDs = SerializerHelper.DeserializeObject<Guid[]>(payload);
                // Despite its name, this flag becomes true as soon as one id fails. Example: ids
                // a, b and c with b failing gives a failure reply, although a and c were marked.
                // An empty array gives a success reply.
                bool allFailed = false;
                foreach (Guid messageID in messageIDs)
                {
                    if (tmpUserCache.MailBusiness != null)
                    {
                        if (!tmpUserCache.MailBusiness.MarkMailRead(messageID))
                        {
                            allFailed = true;
                        }
                    }
                    else
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "markMailboxMessageRead", "userCache mailBusiness is null"), false);
                        // With a null business every id counts as failed. With zero ids the loop
                        // never runs, and the reply still reports success.
                        allFailed = true;
                    }
                }
                if (!allFailed)
                {
                    returnContent = "Mail Message(s) successfully marked as Read.";
                    operationSucceeded = true;
                }
                else
                {
                    returnContent = "Mail Message(s) were not marked as Read.";
                    operationSucceeded = false;
                }

                replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.UpdateMessageSatus,
                    MailOperationReply = returnContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return replyContent;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.markMailboxMessageRead - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        private string markMailboxMessageReceived(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "markMailboxMessageReceived", "entering method"), false);
                string returnContent = "An error occured while trying to set Mail Message(s) to Received.";

                string replyContent = string.Empty;

                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return replyContent;
                }
                Guid[] messageIDs = SerializerHelper.DeserializeObject<Guid[]>(payload);
                bool allFailed = false;
                foreach (Guid messageID in messageIDs)
                {
                }
                if (allFailed)
                {
                    returnContent = "Mail Message(s) successfully marked as Received.";
                    operationSucceeded = true;
                }
                else
                {
                    returnContent = "Mail Message(s) were not marked as Received.";
                    operationSucceeded = false;
                }

                replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.UpdateMessageSatus,
                    MailOperationReply = returnContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return replyContent;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.markMailboxMessageReceived - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Applies the payload's Status to each listed message id through UpdateMbMessageStatus and
        /// returns one combined reply tagged UpdateMessageSatus.
        /// </summary>
        private string updateMailboxMessageStatus(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "updateMailboxMessageStatus", "entering method"), false);
                string returnContent = "An error occured while trying to set Mail Message(s) to Read.";

                string replyContent = string.Empty;

                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return replyContent;
                }
                bool allFailed = false;
                // The payload is an UpdateMessageStatusContent carrying both the target status and
                // the message ids.
                UpdateMessageStatusContent updateValues = SerializerHelper.DeserializeObject<UpdateMessageStatusContent>(payload);

                // Every status update from this path is recorded with the MailMobile client type.
                MailClientTypeBLClient tmpMailClientType = MailClientTypeBLClient.MailMobile;

                foreach (Guid messageID in updateValues.MailboxMessageIds)
                {
                    if (tmpUserCache.MailBusiness != null)
                    {
                        // As in markMailboxMessageRead, a single failed id makes the whole reply
                        // report failure, while an empty id list reports success.
                        if (!tmpUserCache.MailBusiness.UpdateMbMessageStatus(messageID, updateValues.Status, tmpMailClientType))
                        {
                            allFailed = true;
                        }
                    }
                    else
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "updateMailboxMessageStatus", "userCache mailBusiness is null"), false);
                        allFailed = true;
                    }
                }
                if (!allFailed)
                {
                    returnContent = "Status successfully changed on Mail Message(s).";
                    operationSucceeded = true;
                }
                else
                {
                    returnContent = "Status was not successfully changed on Mail Message(s).";
                    operationSucceeded = false;
                }

                replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.UpdateMessageSatus,
                    MailOperationReply = returnContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return replyContent;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.updateMailboxMessageStatus - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Moves each listed message into the target folder with MoveToFolder and returns one
        /// combined reply tagged MoveToFolder.
        /// </summary>
        private string moveMailMessageToFolder(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "moveMailMessageToFolder", "entering method"), false);
                string returnContent = "An error occured while trying to move the Mail Message(s)";

                string replyContent = string.Empty;

                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return replyContent;
                }

                // The payload is a MoveToFolderContent carrying the destination folder id and the
                // message ids to move.
                MoveToFolderContent moveToFolderContent = SerializerHelper.DeserializeObject<MoveToFolderContent>(payload);
                    
                bool allFailed = false;
                foreach (Guid messageID in moveToFolderContent.MailboxMessageIds)
                {
                    if (tmpUserCache.MailBusiness != null)
                    {
                        // Each id is attempted even after an earlier one failed. The reply reports
                        // failure when any id failed.
                        if (!tmpUserCache.MailBusiness.MoveToFolder(messageID, moveToFolderContent.MailboxFolderId))
                        {
                            allFailed = true;
                        }
                    }
                    else
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "moveMailMessageToFolder", "userCache mailBusiness is null"), false);
                        allFailed = true;
                    }
                }
                if (!allFailed)
                {
                    returnContent = "Mail Message(s) successfully moved.";
                    operationSucceeded = true;
                }
                else
                {
                    returnContent = "Mail Message(s) were not moved.";
                    operationSucceeded = false;
                }

                replyContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.MoveToFolder,
                    MailOperationReply = returnContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return replyContent;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.moveMailMessageToFolder - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the business's mailbox definition string as is, without wrapping it in a
        /// MailOperationReplyContent. It returns an empty string when no cache or business is
        /// available or an exception occurs.
        /// </summary>
        private string getMailboxDefinition(String loginID, String unitType, String system, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailboxDefinition", "entering method"), false);

                // Unlike the other handlers, the login id is not trimmed here.
                // getUserCacheByLoginID trims both parts when it builds its lookup key, so the
                // lookup is unaffected.
                UserCache tmpUserCache = getUserCacheByLoginID(loginID, _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return string.Empty;
                }

                if (tmpUserCache.MailBusiness != null)
                {
                    // ProcessMessage sends this string with the enmtMailboxDefinition reply type.
                    // It calls this method a second time when the result is empty.
                    return tmpUserCache.MailBusiness.GetMailboxDefinition();
                }

                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getMailboxDefinition", "userCache mailBusiness is null"), false);

                return string.Empty;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getMailboxDefinition - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Empties the trash folder named by the payload GUID and returns a
        /// MailOperationReplyContent tagged EmptyTrash.
        /// </summary>
        private string emptyTrashFolder(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "emptyTrashFolder", "entering method"), false);
                string returnContent = string.Empty;
                // Here the roles of the two strings are swapped compared with the other handlers:
                // replyContent holds the human-readable text and returnContent the serialized
                // result.
                string replyContent = "An error occured while trying to empty the Trash Folder.";
                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return returnContent;
                }

                // A payload that is not a GUID throws FormatException. The catch returns empty,
                // and the caller sends the "Empty Trash" error reply.
                Guid trashFolderID = new Guid(payload);

                if (tmpUserCache.MailBusiness != null)
                {
                    if (tmpUserCache.MailBusiness.EmptyTrashFolder(trashFolderID))
                    {
                        replyContent = "The Trash Folder was successfully emptied.";
                        operationSucceeded = true;
                    }
                    else
                    {
                        replyContent = "The Trash Folder was not emptied.";
                        operationSucceeded = false;
                    }
                }
                else
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "emptyTrashFolder", "userCache mailBusiness is null"), false);
                    operationSucceeded = false;
                    // A null business returns empty instead of a serialized failure, so the mobile
                    // gets ProcessMessage's generic error text.
                    return string.Empty;
                }

                returnContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.EmptyTrash,
                    MailOperationReply = replyContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return returnContent;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.emptyTrashFolder - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Empties the folder named by the payload GUID. The reply is tagged EmptyTrash, the same
        /// type used by emptyTrashFolder.
        /// </summary>
        private string emptyFolder(String loginID, String unitType, String system, String payload, String officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "emptyFolder", "entering method"), false);
                string returnContent = string.Empty;
                string replyContent = "An error occured while trying to empty the Mail Folder.";
                bool operationSucceeded = false;

                Guid successfulMailboxMessageID = new Guid();

                UserCache tmpUserCache = getUserCacheByLoginID(loginID.Trim(), _passwordConstant, system, _startupPath);

                if (tmpUserCache == null)
                {
                    tmpUserCache = createUserCacheFromAnyMessage(loginID, unitType, system, officerID, rIncomingMessage);
                }

                if (tmpUserCache == null)
                {
                    return returnContent;
                }

                // The payload must be the folder GUID in text form. Other text throws, and the
                // catch returns empty.
                Guid emptyFolderID = new Guid(payload);

                if (tmpUserCache.MailBusiness != null)
                {
                    if (tmpUserCache.MailBusiness.EmptyTrashFolder(emptyFolderID))
                    {
                        replyContent = "The Folder was successfully emptied.";
                        operationSucceeded = true;
                    }
                    else
                    {
                        replyContent = "The Folder was not emptied.";
                        operationSucceeded = false;
                    }
                }
                else
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "emptyFolder", "userCache mailBusiness is null"), false);
                    operationSucceeded = false;
                    return string.Empty;
                }

                returnContent = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    MobileMessageId = successfulMailboxMessageID,
                    OriginatingMessageType = MobileMessageTypes.EmptyTrash,
                    MailOperationReply = replyContent,
                    MailOperationSucceeded = operationSucceeded
                });
                return returnContent;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.emptyFolder - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Resolves a cache in two steps: "login~system" to a cache key through
        /// loginIDandSystemList, then the cache key to a cache through userCacheList. A cache found
        /// with a null mail business is rebuilt before it is returned. The password is used only
        /// for that rebuild.
        /// </summary>
        private UserCache getUserCacheByLoginID(string loginID, string password, String system, String MPSPath)
        {
            try
            {
                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "entering method"), false);
                UserCache returnUserCache = null;
                UserCache existingUserCache = null;

                string userCacheKey = string.Empty;

                // An empty login or system returns null before any lookup. Handlers then fall back
                // to creating a cache from the message.
                if (string.IsNullOrEmpty(loginID))
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "logon id is null/empty"), false);
                    return null;
                }

                if (string.IsNullOrEmpty(system))
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "system is null/empty"), false);
                    return null;
                }

                // With no caches at all, there is nothing to find and null is returned straight
                // away.
                if (userCacheList.Count == 0)
                {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "userCacheList count = 0"), false);
                    return null;
                }

                // the same officer can log on to multiple systems, so the key is the login id together with the system
                string loginIDandSystemKey = string.Format("{0}~{1}", loginID.Trim(), system.Trim());
                    
                // Example: login "jdoe " and system "MPS" form the key "jdoe~MPS". That key might
                // map to "AGY~DEV7~1234", which then selects the cache.
                if (loginIDandSystemList.ContainsKey(loginIDandSystemKey))
                {
                    userCacheKey = loginIDandSystemList[loginIDandSystemKey];
                    // The mapping can name a cache key that userCacheList no longer holds, for
                    // example after a failed recreate. The result is then null, which leads the
                    // caller to create a new cache.
                    if (userCacheList.ContainsKey(userCacheKey))
                    {
                        existingUserCache = userCacheList[userCacheKey];
                    }
                }

                if (existingUserCache != null)
                {
                    if (existingUserCache.MailBusiness == null)
                    {
                        // the mail business is missing, so recreate the user cache
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "userCache mailbusiness is null - create a new one"), false);
                        // Replaces the cache under the same key. The mapping in
                        // loginIDandSystemList is left as it is because the key does not change.
                        returnUserCache = recreateUserCache(existingUserCache, userCacheKey, loginID, password);
                    }
                    else
                    {
                        WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "userCache mailbusiness is not null - continue"), false);
                        returnUserCache = existingUserCache;
                    }
                }

                WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheByLoginID", "exiting method"), false);

                return returnUserCache;
                
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getUserCacheByLoginID - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return null;
            }
        }

        /// <summary>
        /// Builds or finds a cache from one user-list entry. Fields 2, 4, 5, 6 and 13 are read, so
        /// an array with fewer than 14 elements throws IndexOutOfRangeException and the method
        /// returns null.
        /// </summary>
        private UserCache getUserCacheFromStringArray(string[] UserListItem, string password, string mpsPath)
        {
            try
            {                
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "entering method"), false);
                
                string officerID_UnitID = UserListItem[6] + "~" + UserListItem[5];
                
                string userCacheKey = UserListItem[2];

                // The existence check key joins fields 6, 5 and 2 with '~'. Fields "X", "Y" and
                // "Z" give "X~Y~Z".
                string userCacheKeyUnitOfficerIDCheck = string.Format("{0}~{1}", officerID_UnitID, userCacheKey);
                // check to see if it is already in the list, return it here if it is
                if (userCacheList.ContainsKey(userCacheKeyUnitOfficerIDCheck))
                {
                    return userCacheList[userCacheKeyUnitOfficerIDCheck];
                }

                string officerID = UserListItem[2];
                string unitID = UserListItem[4];
                // The chain runs from unit id to unit type (via the code table), from unit type to
                // system, and then from officer id and unit type to login id and agency.
                string unitType = getUnitType(unitID);
                string system = getSystemFromUnitType(unitType);
                string[] loginIDaDept = getLoginIDandAgencyFromUserID(officerID, unitType);
                string loginID = loginIDaDept[0];
                string agency = string.Empty;
                // The agency from the personnel row is kept only when at least one of the four
                // central-database flags is "Y". Otherwise it stays empty.
                if (_zalveroSettings.Depart.CentralDispDBYN.Trim().ToUpper() == "Y" || _zalveroSettings.Depart.CentralPoliceDBYN.Trim().ToUpper() == "Y" ||  _zalveroSettings.Depart.CentralFireDBYN.Trim().ToUpper() == "Y" || _zalveroSettings.Depart.CentralEmsDbYN.Trim().ToUpper() == "Y")
                {
                    agency = loginIDaDept[1];
                }
                
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "officerID " + officerID + " unitID " + unitID + " unitType " + unitType + " system " + system), false);

                // Without a login id no cache is built, and null is returned.
                if (string.IsNullOrEmpty(loginID.Trim()))
                {
                    return null;
                }

                // A cache already registered for this login and system is reused, and no new
                // credential is loaded.
                UserCache returnUserCache = getUserCacheByLoginID(loginID, password, system, mpsPath);

                if (returnUserCache == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "creating new userCache for " + officerID), false);
                    // The new cache is only returned. This method does not add it to userCacheList
                    // or loginIDandSystemList.
                    returnUserCache = new UserCache();
                    returnUserCache.OfficerID = officerID;
                    returnUserCache.LoginID = loginID;
                    returnUserCache.UnitID = unitID;
                    returnUserCache.UnitType = unitType;
                    returnUserCache.System = system;
                    returnUserCache.MpsPath = mpsPath;
                    returnUserCache.Agency = agency;
                    returnUserCache.MsgProcessorCol = UserListItem[13];
                    returnUserCache.UnitCurrentlyUnreachable = false;
                    returnUserCache.MarkedForDeletion = false;
                    
                    WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "loadCredential new userCache" + returnUserCache.LoginID), false);
                    // A credential failure returns null. A mail-business failure, in contrast,
                    // still returns the cache with a null MailBusiness.
                    if (returnUserCache.loadCredential(securityBusiness, password))
                    {
                        WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "loadMailBusiness new userCache" + returnUserCache.LoginID), false);
                        if (returnUserCache.loadMailBusiness(blFactory))
                        {
                            try
                            {
                                // Subscribes only when the mail business loaded, so caches without
                                // a business never raise new-mail events into this object.
                                returnUserCache.NewMailExists += new ZALVEROUserCacheNewMailExistsEventHandler(tmpUserCache_NewMailExists);
                            }
                            catch (Exception exp)
                            {
                                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getUserCacheFromStringArray - " + exp.ToString());
                                if (exp.InnerException != null)
                                {
                                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                                }
                                else if (exp.InnerException == null)
                                {
                                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                                }
                            }
                        }
                        else
                        {
                            WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "loadMailBusiness new userCache returned false" + returnUserCache.LoginID), false);
                        }
                    }
                    else
                    {
                        WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "loadCredential new userCache returned false" + returnUserCache.LoginID), false);
                        return null;
                    }
                }
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "getUserCacheFromStringArray", "userCache already exists for " + returnUserCache.LoginID), false);
                return returnUserCache;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getUserCacheFromStringArray - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return null;
            }
        }

        /// <summary>
        /// Copies the identity fields of a cache whose mail business is null into a fresh cache,
        /// removes and disposes the old one, and loads a new credential and mail business under the
        /// same key.
        /// </summary>
        private UserCache recreateUserCache(UserCache tmpUserCache, string userCacheKey, string loginID, string password)
        {
            string logInfo = string.Format("LoginID {0}", loginID);

            // This blank cache is what the method returns when the credential cannot be loaded. By
            // then the old entry has already been removed from userCacheList.
            UserCache returnUserCache = new UserCache();

            try
            {
                
                UserCache tmpNewUserCache = new UserCache();
                tmpNewUserCache.OfficerID = tmpUserCache.OfficerID;
                tmpNewUserCache.LoginID = tmpUserCache.LoginID;
                tmpNewUserCache.UnitID = tmpUserCache.UnitID;
                tmpNewUserCache.UnitType = tmpUserCache.UnitType;
                tmpNewUserCache.System = tmpUserCache.System;
                tmpNewUserCache.MpsPath = tmpUserCache.MpsPath;
                tmpNewUserCache.Agency = tmpUserCache.Agency;
                tmpNewUserCache.MsgProcessorCol = tmpUserCache.MsgProcessorCol;
                tmpNewUserCache.UnitCurrentlyUnreachable = tmpUserCache.UnitCurrentlyUnreachable;
                tmpNewUserCache.MarkedForDeletion = tmpUserCache.MarkedForDeletion;

                // remove the old user cache from the list
                userCacheList.Remove(userCacheKey);
                // The old cache is removed and disposed before the new credential is tried, so it
                // is gone whether or not the rebuild succeeds.
                tmpUserCache.Dispose();

                WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "create new userCache credential"), false);
                // Every rebuild loads a fresh credential through the shared securityBusiness with
                // the password passed in.
                if (tmpNewUserCache.loadCredential(securityBusiness, password))
                {
                    WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "created new userCache credential"), false);
                    WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "create new userCache mailbusiness"), false);
                    // When the mail business fails to load, the cache is still stored below with a
                    // null business. The next lookup will therefore try to rebuild it again.
                    if (tmpNewUserCache.loadMailBusiness(blFactory))
                    {
                        WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "created new userCache mailbusiness"), false);
                        try
                        {
                            tmpNewUserCache.NewMailExists += new ZALVEROUserCacheNewMailExistsEventHandler(tmpUserCache_NewMailExists);
                        }
                        catch (Exception exp)
                        {
                            LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.recreateUserCache - " + exp.ToString());
                            if (exp.InnerException != null)
                            {
                                WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                            }
                            else if (exp.InnerException == null)
                            {
                                WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                            }
                        }
                    }
                    else
                    {
                        WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "could not create new userCache mailbusiness"), false);
                    }
                    // Add cannot hit a duplicate here because the same key was removed above. The
                    // login~system mapping still points to this key.
                    userCacheList.Add(userCacheKey, tmpNewUserCache);
                    returnUserCache = tmpNewUserCache;
                }
                else
                {
                    // On a credential failure the key is left out of userCacheList, so later
                    // lookups through the mapping find nothing until a new cache is created.
                    WriteToNewLog(logInfo, LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "recreateUserCache", "could not create new userCache credential"), false);
                }
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.recreateUserCache - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return null;
            }
            return returnUserCache;
        }

        /// <summary>
        /// Builds a cache from the fields parsed out of the message and from its header, loads its
        /// credential and mail business, and registers it under "routingAgency~deviceID~officerID".
        /// It also records the "login~system" mapping and raises UserListUpdated.
        /// </summary>
        private UserCache createUserCacheFromAnyMessage(string loginID, String unitType, String system, string officerID, strMsgZALVEROMessageV2 rIncomingMessage)
        {
            UserCache returnUserCache;

            // assume that we have already check to see if it exists
            WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "creating new userCache for loginID " + loginID), false);
            returnUserCache = new UserCache();

            returnUserCache.OfficerID = officerID;
            returnUserCache.LoginID = loginID;
            // The unit id comes from the message header, not from the parsed fields, and it is
            // trimmed.
            returnUserCache.UnitID = rIncomingMessage.mhUnitID.Trim();
            returnUserCache.UnitType = unitType;
            returnUserCache.System = system;
            returnUserCache.MpsPath = _startupPath;

            // Only the agency from this lookup is used. The login id comes from the message
            // itself.
            string[] loginIDaDept = getLoginIDandAgencyFromUserID(officerID, unitType);
            string agency = string.Empty;
            if (_zalveroSettings.Depart.CentralDispDBYN.Trim().ToUpper() == "Y" || _zalveroSettings.Depart.CentralPoliceDBYN.Trim().ToUpper() == "Y" || _zalveroSettings.Depart.CentralFireDBYN.Trim().ToUpper() == "Y" || _zalveroSettings.Depart.CentralEmsDbYN.Trim().ToUpper() == "Y")
            {
                agency = loginIDaDept[1];
            }
            
            returnUserCache.Agency = agency;

            // Keeps the first tFixedRecLen characters of tRecBuffer. If that length exceeds the
            // buffer, Substring throws. This method has no outer try, so the calling handler
            // catches the exception and returns empty.
            returnUserCache.MsgProcessorCol = rIncomingMessage.tRecBuffer.Substring(0, rIncomingMessage.tFixedRecLen);
            returnUserCache.UnitCurrentlyUnreachable = false;
            returnUserCache.MarkedForDeletion = false;

            WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "loadCredential new userCache" + returnUserCache.LoginID), false);

            // Every cache built here uses the fixed password constant. A failed credential returns
            // null, and nothing is registered.
            if (returnUserCache.loadCredential(securityBusiness, _passwordConstant))
            {
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "loadMailBusiness new userCache" + returnUserCache.LoginID), false);
                // When the mail business fails to load, the cache is still registered below with a
                // null business. The next getUserCacheByLoginID call will then rebuild it.
                if (returnUserCache.loadMailBusiness(blFactory))
                {
                    try
                    {
                        returnUserCache.NewMailExists += new ZALVEROUserCacheNewMailExistsEventHandler(tmpUserCache_NewMailExists);
                    }
                    catch (Exception exp)
                    {
                        LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.CreateUserCacheFromAnyMessage - " + exp.ToString());
                        if (exp.InnerException != null)
                        {
                            WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                        }
                        else if (exp.InnerException == null)
                        {
                            WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                        }
                    }
                }
                else
                {
                    WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "loadMailBusiness new userCache returned false" + returnUserCache.LoginID), false);
                }
            }
            else
            {
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "loadCredential new userCache returned false" + returnUserCache.LoginID), false);
                return null;
            }

            WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "CreateUserCacheFromAnyMessage", "userCache already exists for " + returnUserCache.LoginID), false);

            if (returnUserCache != null)
            {
                try
                {
                    // Both keys are built from trimmed parts. Example: login "jdoe", system "MPS",
                    // routing agency "AGY", device "DEV7" and officer "1234" map "jdoe~MPS" to
                    // "AGY~DEV7~1234".
                    string loginIDandSystemKey = string.Format("{0}~{1}", returnUserCache.LoginID.Trim(), returnUserCache.System.Trim());
                    string tmpUserCacheKey = rIncomingMessage.mhZALVERORoutingAgencyFrom.Trim() + "~" + rIncomingMessage.mhDeviceIDFrom.Trim();
                    string userCacheKey = string.Format("{0}~{1}", tmpUserCacheKey, officerID);
                    // The indexer overwrites any earlier mapping for this login and system. A user
                    // who arrives from a new device is therefore redirected to the new cache key.
                    loginIDandSystemList[loginIDandSystemKey] = userCacheKey;
                    UserCache oldUserCache;
                    // A different cache already stored under the same key is detached from the
                    // new-mail handler and disposed before it is replaced.
                    if (userCacheList.TryGetValue(userCacheKey, out oldUserCache) && oldUserCache != null && oldUserCache != returnUserCache)
                    {
                        oldUserCache.NewMailExists -= new ZALVEROUserCacheNewMailExistsEventHandler(tmpUserCache_NewMailExists);
                        oldUserCache.Dispose();
                    }
                    // Setting through the indexer adds or replaces, so a repeated key does not
                    // throw as Dictionary.Add would.
                    userCacheList[userCacheKey] = returnUserCache;
                    callUserListUpdated();
                }
                catch (Exception exp)
                {
                    LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.CreateUserCacheFromAnyMessage (2) - " + exp.ToString());
                    if (exp.InnerException != null)
                    {
                        WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                    }
                    else if (exp.InnerException == null)
                    {
                        WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                    }
                    // A failure while registering returns null, even though the credential and
                    // business were loaded. The mapping may already have been written at this
                    // point.
                    return null;
                }
            }

            return returnUserCache;
        }

        /// <summary>
        /// Builds the fixed "service is currently down" failure reply for the given mobile message
        /// type. It returns an empty string if serialization throws.
        /// </summary>
        private string mailServiceDown(MobileMessageTypes messageType)
        {
            string returnValue = string.Empty;
            try
            {
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "MailServiceDown", "CreatingDownMessage"), false);

                string returnMessage = string.Empty;

                string mailDownMessage = "Zalvero Mail Service is currently down.\r\n\r\nPlease try this operation later.";

                // MailOperationSucceeded is false, so the mobile treats this reply as a failed
                // operation.
                returnValue = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    OriginatingMessageType = messageType,
                    MailOperationReply = mailDownMessage,
                    MailOperationSucceeded = false
                });

                return returnValue;
            }

            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.mailServiceDown - " + exp.ToString());
                WriteToNewLog("mailServiceDown", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.ToString(), exp.ToString()), false);
            }
            return string.Empty;
        }

        /// <summary>
        /// Wraps the given text into a failure MailOperationReplyContent for the given mobile
        /// message type. ProcessMessage uses it whenever a handler returns an empty result.
        /// </summary>
        private string mailServiceError(MobileMessageTypes messageType, string returnMessage)
        {
            try
            {
                WriteToNewLog("", LogFileHelper.FormatGeneralMessage("Information", "MessageProcessing.cs", "MailServiceError", "CreatingErrorMessage"), false);

                string returnValue = string.Empty;


                returnValue = SerializerHelper.SerializeObject<MailOperationReplyContent>(new MailOperationReplyContent()
                {
                    OriginatingMessageType = messageType,
                    MailOperationReply = returnMessage,
                    MailOperationSucceeded = false
                });

                return returnValue;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.mailServiceError - " + exp.ToString());
                WriteToNewLog("MailServiceError", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.ToString(), exp.ToString()), false);
            }
            // Reached only after a serialization failure. The empty result then passes through to
            // the mobile as the reply body.
            return string.Empty;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For example
        /// O'Neil becomes O''Neil, and null stays null.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the unit's code-table row for table "CR" and returns its A1 column. It returns
        /// an empty string when no row matches or the query throws.
        /// </summary>
        private String getUnitType(String UnitID)
        {
            try
            {
                String returnUnitType = string.Empty;
                String Sql = string.Empty;

                String MpsAgencyCode = _zalveroSettings.GetDepartmentAgency();
                // An agency that has its own "CR" rows in CodesMPS is queried there with its
                // agency code. Otherwise the shared MPSCodes table is used.
                if (IsUsingMultiAgencyMpsCodes("CR", MpsAgencyCode))
                {
                    Sql = string.Format("SELECT * FROM CodesMPS WHERE \"AgencyCode\" = '{0}' AND \"Table\" = '{1}' AND \"KeyCode\" = '{2}'", escapeSqlValue(MpsAgencyCode), "CR", escapeSqlValue(UnitID));
                }
                else
                {
                    Sql = string.Format("SELECT * FROM MPSCodes WHERE \"Table\" = '{0}' AND \"KeyCode\" = '{1}'", "CR", escapeSqlValue(UnitID));
                }
                
                // Only the first row of the first table is read. A result without a table throws,
                // and the catch returns empty.
                DataSet Ds = _commonRepository.FetchDatasetSQL(Sql);
                if (Ds.Tables[0].Rows.Count > 0)
                {
                    returnUnitType = Ds.Tables[0].Rows[0]["A1"].ToString();
                }
                return returnUnitType;

            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getUnitType - " + exp.ToString());
                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a two-element array: element 0 is LogOnID and element 1 is Troop, taken from the
        /// first matching personnel row. Both are empty when no row matches or on error, so callers
        /// can always index [0] and [1].
        /// </summary>
        private String[] getLoginIDandAgencyFromUserID(String UserID, String UnitType)
        {
            try
            {

                string[] returnLoginId = new string[] { string.Empty, string.Empty };
                string tmpSql = string.Empty;

                // When DispatchFireYN is "O", FFCodes is used for every unit type and the switch
                // on unit type is skipped.
                if (_zalveroSettings.Depart.DispatchFireYN.Trim().ToUpper() == "O")
                {
                    tmpSql = string.Format("Select * From FFCodes Where \"ID\" = '{0}'", escapeSqlValue(UserID));
                }
                else
                {
                    // Fire ("F") and EMS ("E") units are read from FFCodesFMS. Type "T" skips the
                    // database, and every other type reads FFCodes.
                    switch (UnitType)
                    {
                        case "F":
                            {
                                tmpSql = string.Format("Select * From FFCodesFMS Where \"ID\" = '{0}'", escapeSqlValue(UserID));
                                break;
                            }
                        case "E":
                            {
                                tmpSql = string.Format("Select * From FFCodesFMS Where \"ID\" = '{0}'", escapeSqlValue(UserID));
                                break;
                            }
                        // "---" is not empty, so the query below is skipped. Callers that only
                        // test for an empty login accept this value as a login id.
                        case "T":
                            {
                                // this is a tactical unit
                                returnLoginId[0] = "---";
                                returnLoginId[1] = string.Empty;
                                break;
                            }
                        default:
                            {
                                tmpSql = string.Format("Select * From FFCodes Where \"ID\" = '{0}'", escapeSqlValue(UserID));
                                break;
                            }
                    }
                }

                // A login id already set, which only happens in the "T" case, skips the database
                // query.
                if (string.IsNullOrEmpty(returnLoginId[0]))
                {
                    DataSet Ds = _personnelRepository.FetchDatasetSQL(tmpSql);
                    if (Ds.Tables[0].Rows.Count > 0)
                    {
                        returnLoginId[0] = Ds.Tables[0].Rows[0]["LogOnID"].ToString();
                        returnLoginId[1] = Ds.Tables[0].Rows[0]["Troop"].ToString();
                    }
                }
                return returnLoginId;
            }
            catch (Exception exp)
            {
                LogFileHelper.writeToErrorLog(exp.ToString(), exp.GetType().ToString(), exp.Source + "." + exp.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getLoginIDFromUserID - " + exp.ToString());

                if (exp.InnerException != null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, exp.InnerException.Message), false);
                }
                else if (exp.InnerException == null)
                {
                    WriteToNewLog("", LogFileHelper.FormatErrorMessage("Error", exp.GetType().ToString(), exp.Source, exp.Message, string.Empty), false);
                }
                return new string[] { string.Empty, string.Empty };
            }
        }

        /// <summary>
        /// Runs newProcessUserList with the given list and path on a new foreground thread and
        /// returns the started Thread.
        /// </summary>
        private Thread StartTheThread(string userList, string mpsPath)
        {
            Thread t = new Thread(() =>
            {
                newProcessUserList(userList, mpsPath);
            });
            t.Start();
            return t;
        }
        /// <summary>
        /// Maps a unit type to a system name: "F" gives "FMS", "E" gives "EMS", and "P" or any
        /// other value, including empty, gives "MPS".
        /// </summary>
        private string getSystemFromUnitType(string unitType)
        {
            string returnSystem = "MPS";
            switch (unitType)
            {
                case "F":
                    returnSystem = "FMS";
                    break;

                case "P":
                    returnSystem = "MPS";
                    break;

                case "E":
                    returnSystem = "EMS";
                    break;

                default:
                    returnSystem = "MPS";
                    break;
            }

            return returnSystem;
        }

        /// <summary>
        /// Reports whether CodesMPS holds any row for the given agency code and table. Callers use
        /// the answer to pick between CodesMPS and MPSCodes.
        /// </summary>
        private bool IsUsingMultiAgencyMpsCodes(string tableValue, string agencyCodeToUse)
        {
            bool returnValue = false;
            // A blank agency code returns false without querying, so the lookup falls back to
            // MPSCodes.
            if (string.IsNullOrWhiteSpace(agencyCodeToUse))
            {
                return returnValue;
            }

            string query = string.Format("SELECT * FROM CodesMPS WHERE \"AgencyCode\" = '{0}' AND \"Table\" = '{1}'", escapeSqlValue(agencyCodeToUse), escapeSqlValue(tableValue));
            // Any matching row is enough. A result without a table throws, and this method does
            // not catch it, so the exception reaches getUnitType's catch.
            if (_commonRepository.FetchDatasetSQL(query).Tables[0].Rows.Count > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

#endregion

#region IDisposable memebers

        /// <summary>
        /// Calls Dispose(false), which does nothing, so finalization releases nothing.
        /// </summary>
        ~MessageProcessing()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the security business and suppresses finalization. The user caches are not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Work happens only on the explicit path, and only while securityBusiness is still set. A
        /// second Dispose call therefore does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && securityBusiness != null)
            {
                // The security business is cast to ICommunicationObject and aborted. If the cast
                // or Abort throws, the exception is swallowed and the field is not cleared.
                try
                {
                    ((ICommunicationObject)securityBusiness).Abort();
                    if (securityBusiness != null)
                    {
                        securityBusiness = null;
                    }
                }
                catch
                {

                }
            }
        }

#endregion

    }
}
