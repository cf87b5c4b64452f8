/*
 * Identifies a user by Guid and user name and lists Organization entries, each as a DataMember.
 * The constructor sets an empty name and an empty organization list. Credential, Mailbox and
 * MailMessageAction each create a User this way in their own constructors.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Security
{
    [DataContract(Name="User")]
    public class User
    {
        #region Globals
        private Guid _id;
        private String _userName;
        /// <summary>
        /// The setter accepts null, replacing the constructor's empty list.
        /// </summary>
        private List<Organization> _organizations;
        #endregion

        #region Constructors
        public User()
        {
            _userName = String.Empty;
            _organizations = new List<Organization>();
        }
        #endregion

        #region Properties
        [DataMember(Name="Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "UserName")]
        public String UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [DataMember(Name = "Organizations")]
        public List<Organization> Organizations
        {
            get { return _organizations; }
            set { _organizations = value; }
        }
        #endregion
    }

}
