/*
 * Turns a credential's permission list into seven boolean flags by matching each permission's
 * UserRight against fixed right names and reading its Setting. A right that is absent from the
 * list, an unknown name, or any Setting other than exactly "Y" leaves the flag false. After
 * construction the flags are plain properties with no change notification, and they can be set
 * directly.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState
{
    public class UserPermissions : IUserPermissions
    {
        // constants correspond to the UserRights values loaded from the db
        private const string _useMailConstant = "UtilizeEmailYN";
        private const string _viewRecipientsConstant = "ViewEmailRecipYN";
        private const string _purgeMailConstant = "PurgeMailYN";
        private const string _maintainGroupsConstant = "MailGroupsYN";
        private const string _maintainAgencyFoldersConstant = "MailFoldersYN";
        private const string _defaultIncludeBodyInReplyConstant = "IncludeOriginalMsg";
        private const string _addWordToDictionaryConstant = "AddWordToDictionaryYN";

        /// <summary>
        /// All flags start false and stay false unless a matching permission has the setting Y.
        /// </summary>
        private bool _useMail;
        private bool _viewRecipients;
        private bool _purgeMail;
        private bool _maintainGroups;
        private bool _maintainAgencyFolders;
        private bool _defaultIncludeBodyInReply;
        private bool _addWordToDictionary;

        /// <summary>
        /// Leaves every flag false, the same result as passing null or an empty list.
        /// </summary>
        public UserPermissions()
        {
        }

        public UserPermissions(List<PermissionUIModel> credentialPermissions)
        {
            if (credentialPermissions != null)
            {
                // When the same right appears twice, the later entry wins: Y followed by a null
                // setting ends false.
                foreach (PermissionUIModel p in credentialPermissions)
                {
                    // Matching is exact and case-sensitive, because switch on a string compares
                    // ordinally. A UserRight differing only in case, or a null one, matches no
                    // case and is ignored.
                    switch (p.UserRight)
                    {
                        case _useMailConstant:
                            // Each case passes the Setting through getPermissionValue, so an entry
                            // of UtilizeEmailYN with Setting Y sets UseMail to true.
                            _useMail = getPermissionValue(p.Setting);
                            break;
                        case _viewRecipientsConstant:
                            _viewRecipients = getPermissionValue(p.Setting);
                            break;
                        case _purgeMailConstant:
                            _purgeMail = getPermissionValue(p.Setting);
                            break;
                        case _maintainGroupsConstant:
                            _maintainGroups = getPermissionValue(p.Setting);
                            break;
                        case _maintainAgencyFoldersConstant:
                            _maintainAgencyFolders = getPermissionValue(p.Setting);
                            break;
                        case _defaultIncludeBodyInReplyConstant:
                            _defaultIncludeBodyInReply = getPermissionValue(p.Setting);
                            break;
                        case _addWordToDictionaryConstant:
                            _addWordToDictionary = getPermissionValue(p.Setting);
                            break;
                    }
                }
            }
        }


        private bool getPermissionValue(string settingFromCredentialPermission)
        {
            // Only the exact string "Y" counts; "y", "Yes", " Y" and null all give false.
            if (settingFromCredentialPermission == "Y") // current permission scheme in d4 uses Y or Null
            {
                return true;
            }

            return false;
        }

        #region IUserPermissions Members

        /// <summary>
        /// Setters assign without raising any notification, so changes made after construction are
        /// not announced to bindings.
        /// </summary>
        public bool UseMail
        {
            get
            {
                return _useMail;
            }
            set
            {
                _useMail = value;
            }
        }

        public bool ViewRecipients
        {
            get
            {
                return _viewRecipients;
            }
            set
            {
                _viewRecipients = value;
            }
        }

        public bool PurgeMail
        {
            get
            {
                return _purgeMail;
            }
            set
            {
                _purgeMail = value;
            }
        }

        public bool MaintainGroups
        {
            get
            {
                return _maintainGroups;
            }
            set
            {
                _maintainGroups = value;
            }
        }

        public bool MaintainAgencyFolders
        {
            get
            {
                return _maintainAgencyFolders;
            }
            set
            {
                _maintainAgencyFolders = value;
            }
        }

        public bool DefaultIncludeBodyInReply
        {
            get
            {
                return _defaultIncludeBodyInReply;
            }
            set
            {
                _defaultIncludeBodyInReply = value;
            }
        }

        public bool AddWordToDictionary
        {
            get
            {
                return _addWordToDictionary;
            }
            set
            {
                _addWordToDictionary = value;
            }
        }

        #endregion IUserPermissions Members
    }
}
