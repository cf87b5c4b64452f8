/*
 * Represents one message exchanged with the mobile side and converts it to and from a flat
 * fixed-width text buffer. Each message carries a version, a type, a local flag, a unique id and a
 * free-form payload. The MessageBuffer getter writes these as padded fields, and its setter cuts a
 * received string at the same offsets. Two private switches translate between MobileMessageTypes
 * values and short text codes, and a third sets the local flag from the type when a message is
 * built for sending.
 */
using System;
using System.Text;



namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
    public class MobileMessage
    {
        #region Private Variables
        /// <summary>
        /// Stamped on every message made by the default or type constructors; it must fit the
        /// 5-character version field of the buffer.
        /// </summary>
        private const string _currentVersionConstant = "3.0";

        /// <summary>
        /// Wire codes for each type, which must stay unique and at most 6 characters. The buffer
        /// gives the type field 6 characters, and setMessageTypeByString matches codes exactly
        /// after trimming.
        /// </summary>
        private const string _requestLoggedInUserConstant       = "REQUSR";
        private const string _requestPersonnelConstant          = "REQPER";
        private const string _requestMailboxDefinitionConstant  = "REQMBD";
        private const string _updateMessageSatusConstant        = "UPSTAT";
        private const string _moveToFolderConstant              = "MOVTOF";
        private const string _requestMessagesInFolderConstant   = "REQMIF";
        private const string _sendMessageConstant               = "SNDMSG";
        private const string _emptyTrashConstant                = "MTFLDR";
        private const string _notifyMobileUnreadExistConstant   = "UREX";
        private const string _notifyMobileNoUnreadExistConstant = "NOUREX";

        private const string _loggedInUserResponseConstant      = "RSPUSR";
        private const string _personnelResponseConstant         = "RSPPER";
        private const string _mailboxDefinitionRefreshConstant  = "MBDEF";
        private const string _messagesInFolderRefreshConstant   = "MIF";
        private const string _newMessagesReceievedConstant      = "NEWMSG";
        private const string _mailOperationReplyConstant        = "RSPOPR";

        private const string _loggedInConstant                  = "LOGIN";
        private const string _loggedOffConstant                 = "LOGOFF";
        private const string _shutdownConstant                  = "SHTDWN";


        // Data for the message buffer.
        //
        // This constitutes the header for the message.
        private string             _version;
        /// <summary>
        /// Together these four fields and the id make up the header written by MessageBuffer; only
        /// the payload follows it.
        /// </summary>
        private MobileMessageTypes _type;
        private bool               _local;
        private string             _payload;

        /// <summary>
        /// A fresh id per instance, which MobileMailBusiness uses to match replies to requests;
        /// parsing a buffer overwrites it.
        /// </summary>
        private Guid _mobileMessageId = Guid.NewGuid();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Local false and Payload null; a null payload adds nothing to the buffer.
        /// </summary>
        public MobileMessage()
        {
            this._type    = MobileMessageTypes.Unknown;
            this._version = _currentVersionConstant;
        }

        /// <summary>
        /// The constructor used for outgoing messages; Local is derived from the type rather than
        /// passed in.
        /// </summary>
        public MobileMessage(MobileMessageTypes type)
        {
            this._type    = type;
            this._version = _currentVersionConstant;
            this._local   = getLocal(type);
        }

        /// <summary>
        /// Parses a received buffer, so the version, type, flag, id and payload all come from the
        /// string.
        /// </summary>
        public MobileMessage(string messageBuffer)
        {
            this.MessageBuffer = messageBuffer;
        }
        #endregion

        #region Public Properties

        public string Version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        public MobileMessageTypes Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public bool Local
        {
            get
            {
                return this._local;
            }
            set
            {
                this._local = value;
            }
        }

        public string Payload
        {
            get
            {
                return this._payload;
            }
            set
            {
                this._payload = value;
            }
        }

        public Guid MobileMessageId
        {
            get
            {
                return _mobileMessageId;
            }
            set
            {
                _mobileMessageId = value;
            }
        }


        /// <summary>
        /// Layout: characters 0-4 are the version, 5-10 the type code, 11 is 'Y' or 'N' for Local,
        /// 12-47 the id in the 36-character hyphenated Guid form, and the payload runs from 48 on.
        /// Example: a RequestMailboxDefinition with no payload gives "3.0  REQMBDN" followed by the
        /// id.
        /// </summary>
        public string MessageBuffer
        {
            get
            {
                StringBuilder buffer = new StringBuilder();
                // PadRight only widens a value. A version or code longer than its field would
                // shift every later field out of place.
                buffer.Append(this._version.PadRight(5));
                buffer.Append(this.getMessageTypeString().PadRight(6));
                if (_local)
                {
                    buffer.Append("Y");
                }
                else
                {
                    buffer.Append("N");
                }
                buffer.Append(this._mobileMessageId.ToString());
                buffer.Append(this._payload);
                return buffer.ToString();
            }
            set
            {
                // The setter needs at least 48 characters, or Substring throws
                // ArgumentOutOfRangeException. Trim removes the padding the getter added.
                this._version = value.Substring(0, 5).Trim();
                this.setMessageTypeByString(value.Substring(5, 6).Trim());
                // Only an exact "Y" sets Local; any other character reads as false.
                if (value.Substring(11, 1) == "Y")
                {
                    this._local = true;
                }
                else
                {
                    this._local = false;
                }
                string strId = value.Substring(12, 36).Trim();
                
                // Prevents System.FormatException when the Mobile calls "ToString()" 
                // on the MobileMessage without having a value for _mobileMessageId set 
                // (when creating a new instance to send to the server).
                try
                {
                    if (strId.Length > 0)
                    {
                        this._mobileMessageId = new Guid(strId);
                    }
                    else
                    {
                        this._mobileMessageId = Guid.Empty;
                    }
                }
                catch
                {
                    this._mobileMessageId = Guid.Empty;
                }
                // Everything after the header is payload, with no length field, so the payload
                // ends where the string ends.
                this._payload = value.Substring(48);
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Unlisted types yield an empty code. The getter pads it to six spaces, and the setter
        /// trims it back to empty and maps it to Unknown.
        /// </summary>
        private string getMessageTypeString()
    {
        switch (this._type)
        {
            case MobileMessageTypes.RequestLoggedInUser:
                return _requestLoggedInUserConstant;
         
            case MobileMessageTypes.RequestPersonnel:
                return _requestPersonnelConstant;

            case MobileMessageTypes.RequestMailboxDefinition:
                return _requestMailboxDefinitionConstant;

            case MobileMessageTypes.UpdateMessageSatus:
                return _updateMessageSatusConstant;

            case MobileMessageTypes.MoveToFolder:
                return _moveToFolderConstant;

            case MobileMessageTypes.RequestMessagesInFolder:
                return _requestMessagesInFolderConstant;

            case MobileMessageTypes.SendMessage:
                return _sendMessageConstant;

            case MobileMessageTypes.EmptyTrash:
                return _emptyTrashConstant;
            case MobileMessageTypes.NotifyMobileUnreadExist:
                return _notifyMobileUnreadExistConstant;

            case MobileMessageTypes.NotifyMobileNoUnreadExist:
                return _notifyMobileNoUnreadExistConstant;

            case MobileMessageTypes.LoggedInUserResponse:
                return _loggedInUserResponseConstant;
 
            case MobileMessageTypes.PersonnelResponse:
                return _personnelResponseConstant;

            case MobileMessageTypes.MailboxDefinitionRefresh:
                return _mailboxDefinitionRefreshConstant;

            case MobileMessageTypes.MessagesInFolderRefresh:
                return _messagesInFolderRefreshConstant;

            case MobileMessageTypes.NewMessagesReceived:
                return _newMessagesReceievedConstant;

            case MobileMessageTypes.MailOperationReply:
                return _mailOperationReplyConstant;

            case MobileMessageTypes.LoggedIn:
                return _loggedInConstant;
      
            case MobileMessageTypes.LoggedOff:
                return _loggedOffConstant;

            case MobileMessageTypes.Shutdown:
                return _shutdownConstant;

            default:
                return "";
        }       
    }

        /// <summary>
        /// Any unmatched code becomes Unknown, which MobileMailBusiness.onMessageReceived ignores.
        /// </summary>
        private void setMessageTypeByString(string typeString)
    {
        switch (typeString)
        {
             case _requestLoggedInUserConstant:
                this._type = MobileMessageTypes.RequestLoggedInUser;
                break;

            case _requestPersonnelConstant:
                this._type = MobileMessageTypes.RequestPersonnel;
                break;

            case _requestMailboxDefinitionConstant:
                this._type = MobileMessageTypes.RequestMailboxDefinition;
                break;

            case _updateMessageSatusConstant:
                this._type = MobileMessageTypes.UpdateMessageSatus;
                break;

             case _moveToFolderConstant:
                this._type = MobileMessageTypes.MoveToFolder;
                break;

            case _requestMessagesInFolderConstant:
                this._type = MobileMessageTypes.RequestMessagesInFolder;
                break;

            case _sendMessageConstant:
                this._type = MobileMessageTypes.SendMessage;
                break;

            case _emptyTrashConstant:
                this._type = MobileMessageTypes.EmptyTrash;
                break;

            case _notifyMobileUnreadExistConstant:
                this._type = MobileMessageTypes.NotifyMobileUnreadExist;
                break;

            case _notifyMobileNoUnreadExistConstant:
                this._type = MobileMessageTypes.NotifyMobileNoUnreadExist;
                break;

            case _loggedInUserResponseConstant:
                this._type = MobileMessageTypes.LoggedInUserResponse;
                break;

            case _personnelResponseConstant:
                this._type = MobileMessageTypes.PersonnelResponse;
                break;

            case _mailboxDefinitionRefreshConstant:
                this._type = MobileMessageTypes.MailboxDefinitionRefresh;
                break;

            case _messagesInFolderRefreshConstant:
                this._type = MobileMessageTypes.MessagesInFolderRefresh;
                break;

            case _newMessagesReceievedConstant:
                this._type = MobileMessageTypes.NewMessagesReceived;
                break;

            case _mailOperationReplyConstant:
                this._type = MobileMessageTypes.MailOperationReply;
                break;

            case _loggedInConstant:
                this._type = MobileMessageTypes.LoggedIn;
                break;

            case _loggedOffConstant:
                this._type = MobileMessageTypes.LoggedOff;
                break;

            case _shutdownConstant:
                this._type = MobileMessageTypes.Shutdown;
                break;

            default:
                this._type = MobileMessageTypes.Unknown;
                break;
        }
    }

        /// <summary>
        /// True for the logged-in-user and personnel requests and responses, the two unread
        /// notifications, and the login, logoff and shutdown messages. Every mail operation, and
        /// any other type, is sent with Local false.
        /// </summary>
        private bool getLocal(MobileMessageTypes type)
    {
        switch (type)
        {
            case MobileMessageTypes.RequestLoggedInUser:
            case MobileMessageTypes.RequestPersonnel:
            case MobileMessageTypes.NotifyMobileUnreadExist:
            case MobileMessageTypes.NotifyMobileNoUnreadExist:
            case MobileMessageTypes.LoggedInUserResponse:
            case MobileMessageTypes.PersonnelResponse:
                return true;

            case MobileMessageTypes.LoggedIn:
            case MobileMessageTypes.LoggedOff:
            case MobileMessageTypes.Shutdown:
                return true;
            
            default:
                return false;
        }
    }
        #endregion
    }
}
