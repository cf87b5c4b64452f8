/*
 * Groups a User, a credential id, a user name, an ExePath string and a list of Permission entries
 * into one DataContract. Creating one allocates three objects besides itself: a User, that User's
 * empty organization list, and an empty permission list. ExePath stays null and Id stays
 * Guid.Empty.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Security
{
    [DataContract(Name="Credential")]
    public class Credential
    {
        #region Globals
        private User _user;
        private Guid _id;
        private String _userName;
        private String _exePath;
        private List<Permission> _permissions;
        #endregion

        #region Constructors
        public Credential()
        {
            _user = new User();
            _userName = String.Empty;
            _permissions = new List<Permission>();
        }
        #endregion

        #region Properties
        [DataMember(Name = "User")]
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Serialized as Username, while User.UserName uses a capital N, so the two wire names
        /// differ only in case.
        /// </summary>
        [DataMember(Name = "Username")]
        public String Username
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [DataMember(Name = "ExePath")]
        public String ExePath
        {
            get { return _exePath; }
            set { _exePath = value; }
        }

        [DataMember(Name = "Permissions")]
        public List<Permission> Permissions
        {
            get { return _permissions; }
            set { _permissions = value; }
        }
        #endregion
    }
}
