/*
 * Records one action on a message within a mailbox: an Enums.MailboxMessageActionType value, the
 * time, a user name string and a description, each as a DataMember.
 */
using System;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailboxMessageAction")]
    public class MailboxMessageAction
    {
        #region Globals
        /// <summary>
        /// No constructor is declared, so both strings start null, the time at DateTime.MinValue
        /// and ActionType at its enum's zero value. Unlike MailMessageAction, this type names the
        /// user by string, not by a User object.
        /// </summary>
        private Enums.MailboxMessageActionType _actionType;
        private DateTime _actionTimeUTC;
        private String _userName;
        private String _description;
        #endregion

        #region Constructors
        #endregion

        #region Properties
        [DataMember(Name = "ActionType")]
        public Enums.MailboxMessageActionType ActionType
        {
            get { return _actionType; }
            set { _actionType = value; }
        }

        [DataMember(Name = "ActionTimeUTC")]
        public DateTime ActionTimeUTC
        {
            get { return _actionTimeUTC; }
            set { _actionTimeUTC = value; }
        }

        [DataMember(Name = "UserName")]
        public String UserName
        {
            get { return _userName; }
            set { _userName = value; }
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
