/*
 * Records one action on a mail message: its enum type, an optional child message id, the time, the
 * User involved and a free-text description, each as a DataMember. The constructor pre-creates the
 * User, so User is not null on a new instance.
 */
using System;

using QuaveVik.Zalvero.Dto.Security;

using QuaveVik.Zalvero.Dto.Mail.Enums;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailMessageAction")]
    public class MailMessageAction
    {
        #region Globals
        private MailMessageActionType _actionType;
        /// <summary>
        /// Nullable: null means no child id was set, which is different from Guid.Empty.
        /// </summary>
        private Guid? _messageID_Child;
        private DateTime _actionTimeUTC;
        private User _user;
        /// <summary>
        /// Not initialized, so Description stays null until assigned.
        /// </summary>
        private String _description;
        #endregion

        #region Constructors
        public MailMessageAction()
        {
            _user = new User();
        }
        #endregion

        #region Properties
        [DataMember(Name = "ActionType")]
        public MailMessageActionType ActionType
        {
            get { return _actionType; }
            set { _actionType = value; }
        }

        [DataMember(Name = "MessageID_Child")]
        public Guid? MessageID_Child
        {
            get { return _messageID_Child; }
            set { _messageID_Child = value; }
        }

        [DataMember(Name = "ActionTimeUTC")]
        public DateTime ActionTimeUTC
        {
            get { return _actionTimeUTC; }
            set { _actionTimeUTC = value; }
        }

        [DataMember(Name = "User")]
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember(Name = "Description")]
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        #endregion
    }
}
