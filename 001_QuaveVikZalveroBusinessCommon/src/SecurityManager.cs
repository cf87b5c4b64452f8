namespace QuaveVik.Zalvero.Business.Common
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// This class traverses the security setup (i.e. officer(s) assigned a group(s))
    /// to give the details of the officers security rights within the system.
    /// </summary>
    public class SecurityManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// Whether or not this object has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The QuasaLin data transfer object.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// An optional system to return the security rights for.
        /// </summary>
        private string _forSystem = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for instantiating an instance of the SecurityManager class.
        /// </summary>
        /// <param name="quasaLin">
        /// QuasaLin.
        /// </param>
        /// <param name="forSystem">
        /// An optional system to return the security rights for.  If not provided then the security rights
        /// for the system stored in the QuasaLin will be returned.
        /// </param>
        public SecurityManager(QuasaLin quasaLin, string forSystem = "")
        {
            this._quasaLin = quasaLin;
            // forSystem must not be null because ToUpper is called on it. It is stored upper-cased
            // and passed to DataFilePath for both the USR2GRP and SECURITY files.
            this._forSystem = forSystem.ToUpper();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">
        /// Determines if we are disposing of resources or not.
        /// </param>
        protected internal void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_quasaLin != null)
                    {
                        this._quasaLin = null;
                    }
                }

                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Constructs a 300 character string containing the security rights for the officer and the system specified.
        /// </summary>
        /// <param name="userId">
        /// The user ID.
        /// </param>
        /// <param name="systemType">
        /// The system type.
        /// </param>
        /// <returns>
        /// A 300 character string containing the security rights for the officer and the system specified.
        /// </returns>
        public string GetSecurityRights(string userId, string systemType)
        {
            string blank300 = new String('0', 300);
            string officerSecurityRights = new String(' ', 300);
            string groupsSecurityRights = string.Empty;

            // Start with the groups for this officer and save the security settings for those
            // groups in the string above. The string holds 300 bytes, each entry
            // equal to "0" initially.
            groupsSecurityRights = this.GetGroupSecurityRights(userId, systemType);

            // Get the Individual Sec Rights for this officer and overlay the default
            // group sec rights with the active settings for this officer.
            officerSecurityRights = this.GetUserSecurityRights(userId, systemType);

            // Group rights form the base layer, and any non-space character in the user string
            // replaces the group character at that position. A user string is padded with '0' to
            // 300, so positions past the end of the user's own string are forced off; only spaces
            // let a group right through. Example: group "1Y10" and user "0 " give "0Y00". With no
            // user record the user string is empty, and the group rights come back unchanged.
            return this.GetMergedSecurityRights(groupsSecurityRights, officerSecurityRights);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Constructs a 300 character string for the security rights for the officer's groups and the system specified.
        /// </summary>
        /// <param name="userId">
        /// The user ID.
        /// </param>
        /// <param name="systemType">
        /// The system type.
        /// </param>
        /// <returns>
        /// A 300 character string containing the security rights for the officer's groups and the system specified.
        /// </returns>
        private string GetGroupSecurityRights(string userId, string systemType)
        {
            string blank300 = new String('0', 300);
            // The string starts as 300 '0' characters, so a user with no groups, or only inactive
            // groups, ends up with every right off.
            char[] groupsSecurityRights = blank300.ToCharArray();
            string strTemp = string.Empty;
            
            using (USR2GRPDALC usr2grpDALC = new USR2GRPDALC(_quasaLin.DataFilePath("USR2GRP", this._forSystem)))
            {
                USR2GRP usr2grp = new USR2GRP();
                usr2grp.ID = userId;

                // Key 2 lists every group row for the user. Rows whose ActiveYN is not "Y" are
                // skipped.
                List<USR2GRP> usr2grps = usr2grpDALC.GetList(usr2grp, 2);

                if (usr2grps.Count > 0)
                {
                    using (SecurityDALC securityDALC = new SecurityDALC(_quasaLin.DataFilePath("SECURITY", this._forSystem)))
                    {
                        Security security = new Security();

                        foreach (USR2GRP userGroup in usr2grps)
                        {
                            if (userGroup.ActiveYN == "Y")
                            {
                                // Found an active groups for this officer 
                                // Get the sec string for this group
                                security.tClearRec();
                                // Group rights are stored in the same SECURITY file as user
                                // rights, under the group ID prefixed with "@" and keyed per
                                // system type.
                                security.ID = "@" + userGroup.GroupID;
                                security.SysType = systemType;

                                if (securityDALC.Get(ref security))
                                {
                                    // Moves the Security String to the the group sec rights string (300 characters long) 
                                    strTemp = security.SecString.PadRight(300, '0');

                                    // Loop the Sec Character string looking for an active Sec right. 
                                    // if found then move character to appropriate place in the group Sec String
                                    for (int i = 0; i <= strTemp.Length - 1; i++)
                                    {
                                        // Rights from several groups are combined: only "Y" or "1"
                                        // is copied, so another group's "0" or "N" cannot undo a
                                        // right already granted. Example: groups "1000" and "0Y00"
                                        // give "1Y00". When two groups grant the same position,
                                        // the later group's character is the one kept.
                                        if (strTemp.Substring(i, 1) == "Y" || strTemp.Substring(i, 1) == "1")
                                        {  
                                            // Active = "1" or "Y" = On
                                            groupsSecurityRights[i] = strTemp.Substring(i, 1)[0];
                                        }
                                    }
                                }
                            }
                        }

                        if (security != null)
                        {
                            security.Dispose();
                            security = null;
                        }
                    }
                }

                usr2grps = null;

                if (usr2grp != null)
                {
                    usr2grp.Dispose();
                    usr2grp = null;
                }
            }

            StringBuilder sb = new StringBuilder();
            
            foreach (char c in groupsSecurityRights)
            {
                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Constructs a 300 character string for the officer security rights for the specified system.
        /// </summary>
        /// <param name="userId">
        /// The user ID.
        /// </param>
        /// <param name="systemType">
        /// The system type.
        /// </param>
        /// <returns>
        /// A 300 character string for the officer security rights for the system specified.
        /// </returns>
        private string GetUserSecurityRights(string userId, string systemType)
        {
            string userSecurityRights = string.Empty;

            using (SecurityDALC securityDALC = new SecurityDALC(_quasaLin.DataFilePath("SECURITY", this._forSystem)))
            {
                Security security = new Security();
                security.ID = userId;
                security.SysType = systemType;

                if (securityDALC.Get(ref security))
                {
                    // This value stays empty when the user has no record of their own.
                    userSecurityRights = security.SecString.PadRight(300, '0');
                }

                if (security != null)
                {
                    security.Dispose();
                    security = null;
                }
            }

            return userSecurityRights;
        }

        /// <summary>
        /// Constructs a 300 character string for the merged security rights based on the groupRights and officerRights specified.
        /// </summary>
        /// <param name="groupRights">
        /// The group security rights.
        /// </param>
        /// <param name="officerRights">
        /// The officer security rights.
        /// </param>
        /// <returns>
        /// A 300 character string for the merged security of groupRights and officerRights.
        /// </returns>
        private string GetMergedSecurityRights(string groupRights, string officerRights)
        {
            // Overlay the group char sec string with the user char sec string
            // Start by looping for the number of characters in the string...
            string strTemp = string.Empty;
            char[] groupSecurityRights = groupRights.ToCharArray();
            string _strTemp = string.Empty;

            for (int i = 0; i <= officerRights.Length - 1; i++)
            {
                _strTemp = officerRights.Substring(i, 1);

                if (_strTemp != " ")
                {
                    groupSecurityRights[i] = _strTemp[0];
                }
            }

            StringBuilder sb = new StringBuilder();
            
            foreach (char c in groupSecurityRights)
            {
                sb.Append(c);
            }

            return sb.ToString();
        }
        #endregion
    }
}
