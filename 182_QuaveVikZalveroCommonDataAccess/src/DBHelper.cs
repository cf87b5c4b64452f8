using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// DataAccess class for database help object.
	/// </summary>
	public class DBHelper : IDisposable
	{
		#region Members

		private QuasaLin _quasaLin;
        private String _userId = string.Empty;
        private String _errorMessage = string.Empty;
        private string _agencyCode = string.Empty;

        private string _securityID = string.Empty;
        private SecurityDALC _securityDALC = null;
        private QuaveVik.Zalvero.Common.Objects.Security _security = null;
        private USR2GRPDALC _usr2GrpDALC = null;
        private QuaveVik.Zalvero.Common.Objects.USR2GRP _usr2Grp = null;
        private bool _disposed = false;

		#endregion
        
        #region Delegates

        /// <summary>
		/// A delegate type for hooking up change notifications.
		/// </summary>
		/// <param name="eventType">Notification enumerator.</param>
		/// <param name="message">Description or other data that needs to be passed to the event.</param>
		public delegate void LogMessageEventHandler(NotificationEventType eventType, String message);

		#endregion
		
        #region Events

        /// <summary> 
		/// An event for broadcasting log file messages.
		/// </summary>
		public event LogMessageEventHandler LogMessage
		{
			add { }
			remove { }
		}

		#endregion

        #region Public Methods

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="quasaLin">Environment information about the user's machine and preferences.</param>
		public DBHelper(QuasaLin quasaLin)
            : this(quasaLin, quasaLin.LoggedInID)
		{
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="quasaLin">Environment information about the user's machine and preferences.</param>
        /// <param name="userId">User ID to log into database with.</param>
        public DBHelper(QuasaLin quasaLin, String userId)
        {
            _quasaLin = quasaLin;
            // A null or empty userId falls back to the environment's logged-in id. _userId is the
            // id that write operations open files with.
            if (String.IsNullOrEmpty(userId))
            {
                userId = quasaLin.LoggedInID;
            }
            _userId = userId;
        }

        /// <summary>
        /// Performs the release of managed and unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Perform the release of managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Repeat calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Any method that reaches _quasaLin after Dispose throws
                    // NullReferenceException.
                    _quasaLin = null;
                    if (_securityDALC != null)
                    {
                        if (_securityDALC.FileIsOpen)
                        {
                            _securityDALC.CloseFile();
                        }
                        _securityDALC.Dispose();
                        _securityDALC = null;
                    }
                    if (_usr2GrpDALC != null)
                    {
                        if (_usr2GrpDALC.FileIsOpen)
                        {
                            _usr2GrpDALC.CloseFile();
                        }
                        _usr2GrpDALC.Dispose();
                        _usr2GrpDALC = null;
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
		/// Property for pulling the latest error message from the event.
		/// </summary>
		public String ErrorMessage
		{
			// Many methods clear this on entry and fill it on failure, so read it right after the
			// call of interest.
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

        /// <summary>
        /// Gets the ZALVERO environment.
        /// </summary>
        public QuasaLin QuasaLin
        {
            get { return _quasaLin; }
        }

        /// <summary>
        /// Public field to store the current agency code (to allow switching agencies).
        /// </summary>
        public string CurrentAgencyCode
        {
            // When non-blank, lookups use this agency's rows in the CODES files if it has any, and
            // GetAgencyCode uses it for most NEXTNUM keys.
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }

        #region RMS Tables Multi Agency

        /// <summary>
        /// Determines if a multi agency rmtables table is being used.
        /// </summary>
        /// <param name="tableValue">The table number.</param>
        /// <param name="agencyCodeToUse">Optional agency code to use to retrieve the information; if empty then the logged
        /// on agency is used.</param>
        /// <returns></returns>
        private bool IsUsingMultiAgencyRmTables(string tableValue, string agencyCodeToUse)
        {
            _errorMessage = String.Empty;
            bool retVal = false;
            try
            {
                // Positions at the first CODESRMS row at or after (tableValue, agency) on key 0.
                // The table counts as multi-agency only when that row has the same table and
                // agency, meaning the agency has at least one row of that table.
                using (CodesRMSDALC agencyRmTablesDalc = new CodesRMSDALC(_quasaLin.DataFilePath("CODESRMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesRMS agencyRmTablesRecord = new QuaveVik.Zalvero.Common.Objects.CodesRMS();
                    agencyRmTablesRecord.AutoTrimFields = true;
                    agencyRmTablesRecord.Table = tableValue;
                    agencyRmTablesRecord.AgencyCode = agencyCodeToUse;
                    agencyRmTablesDalc.GetGreaterOrEqual(ref agencyRmTablesRecord, 0);
                    if (agencyRmTablesDalc.LastStatus == BtrStatus.OK)
                    {
                        if (agencyRmTablesRecord.Table == tableValue.Trim())
                        {
                            if (agencyRmTablesRecord.AgencyCode == agencyCodeToUse.Trim())
                            {
                                retVal = true;
                            }
                        }
                    }
                    if (agencyRmTablesRecord != null)
                    {
                        agencyRmTablesRecord.Dispose();
                        agencyRmTablesRecord = null;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure answers false, so callers fall back to the single-agency RMTABLES
                // file.
                _errorMessage = ex.Message;
                retVal = false;
            }
            return retVal;

        }

        #endregion

        #region MPS Codes Multi Agency

        /// <summary>
        /// Determines if a multi agency mpscodes table is being used.
        /// </summary>
        /// <param name="tableValue">The table number.</param>
        /// <param name="agencyCodeToUse">Optional agency code to use to retrieve the information; if empty then the logged
        /// on agency is used.</param>
        /// <returns></returns>
        private bool IsUsingMultiAgencyMpsCodes(string tableValue, string agencyCodeToUse)
        {
            _errorMessage = String.Empty;
            bool retVal = false;
            try
            {
                // Same test as IsUsingMultiAgencyRmTables, against CODESMPS; a failure falls back
                // to MPSCODES.
                using (CodesMPSDALC agencyMpsCodesDalc = new CodesMPSDALC(_quasaLin.DataFilePath("CODESMPS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesMPS agencyMpsCodesRecord = new QuaveVik.Zalvero.Common.Objects.CodesMPS();
                    agencyMpsCodesRecord.AutoTrimFields = true;
                    agencyMpsCodesRecord.Table = tableValue;
                    agencyMpsCodesRecord.AgencyCode = agencyCodeToUse;
                    agencyMpsCodesDalc.GetGreaterOrEqual(ref agencyMpsCodesRecord, 0);
                    if (agencyMpsCodesDalc.LastStatus == BtrStatus.OK)
                    {
                        if (agencyMpsCodesRecord.Table == tableValue.Trim())
                        {
                            if (agencyMpsCodesRecord.AgencyCode == agencyCodeToUse.Trim())
                            {
                                retVal = true;
                            }
                        }
                    }
                    if (agencyMpsCodesRecord != null)
                    {
                        agencyMpsCodesRecord.Dispose();
                        agencyMpsCodesRecord = null;
                    }

                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = false;
            }
            return retVal;

        }

        #endregion

        #region FM Tables Multi Agency

        /// <summary>
        /// Determines if a multi agency fmtables table is being used.
        /// </summary>
        /// <param name="tableValue">The table number.</param>
        /// <param name="agencyCodeToUse">Optional agency code to use to retrieve the information; if empty then the logged
        /// on agency is used.</param>
        /// <returns></returns>
        private bool IsUsingMultiAgencyFmtables(string tableValue, string agencyCodeToUse)
        {
            _errorMessage = String.Empty;
            bool retVal = false;
            try
            {
                // Same test as IsUsingMultiAgencyRmTables, against CODESFMS; a failure falls back
                // to FMTABLES.
                using (CodesFMSDALC agencyFmTablesDalc = new CodesFMSDALC(_quasaLin.DataFilePath("CODESFMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesFMS agencyFmTablesRecord = new QuaveVik.Zalvero.Common.Objects.CodesFMS();
                    agencyFmTablesRecord.AutoTrimFields = true;
                    agencyFmTablesRecord.Table = tableValue;
                    agencyFmTablesRecord.AgencyCode = agencyCodeToUse;
                    agencyFmTablesDalc.GetGreaterOrEqual(ref agencyFmTablesRecord, 0);
                    if (agencyFmTablesDalc.LastStatus == BtrStatus.OK)
                    {
                        if (agencyFmTablesRecord.Table == tableValue.Trim())
                        {
                            if (agencyFmTablesRecord.AgencyCode == agencyCodeToUse.Trim())
                            {
                                retVal = true;
                            }
                        }
                    }
                    if (agencyFmTablesRecord != null)
                    {
                        agencyFmTablesRecord.Dispose();
                        agencyFmTablesRecord = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = false;
            }
            return retVal;

        }

        #endregion

        /// <summary>
		/// Returns the conventional department agency string for the current system.
		/// </summary>
		/// <returns>String.</returns>
		public string GetDepartmentAgency()
		{
		    string retVal = string.Empty;

		    // Each system keeps its agency in a different department record. Systems not listed
		    // give an empty string.
		    switch(_quasaLin.CurrentSystem)
			{
				case ZalveroSystem.Rms:
					retVal = _quasaLin.Depart.Troop;
					break;
				case ZalveroSystem.Fms:
					retVal = _quasaLin.FDepart.RespJur;
					break;
				case ZalveroSystem.Civ:
					retVal = _quasaLin.CDepart.Troop;
					break;
				case ZalveroSystem.Jms:
					retVal = _quasaLin.JDepart.Troop;
					break;
				case ZalveroSystem.Mps:
					retVal = _quasaLin.Depart.Troop;
					break;
				case ZalveroSystem.Ems:
					retVal = _quasaLin.EDepart.AgencyCode;
					break;
				case ZalveroSystem.Ams:
					retVal = _quasaLin.AControl.AgencyCode;
					break;
				case ZalveroSystem.Inv:
					retVal = _quasaLin.IDepart.Troop;
					break;
			}
            return retVal.Trim();
		}
        
        /// <summary>
        /// Returns the conventional department barracks string for the current system.
        /// </summary>
        /// <returns>String.</returns>
        public string GetDepartmentBarracks()
        {
            String retVal = String.Empty;

            // Barracks apply only to state police; every other site gets an empty string.
            if (_quasaLin.StatePolice == false)
            {
                return String.Empty;
            }

            switch (_quasaLin.CurrentSystem)
            {
                case ZalveroSystem.Rms:
                    retVal = _quasaLin.Depart.Barracks;
                    break;
                case ZalveroSystem.Fms:
                    retVal = String.Empty;
                    break;
                case ZalveroSystem.Civ:
                    retVal = _quasaLin.CDepart.Barracks;
                    break;
                case ZalveroSystem.Jms:
                    retVal = _quasaLin.JDepart.Barracks;
                    break;
                case ZalveroSystem.Mps:
                    retVal = _quasaLin.Depart.Barracks;
                    break;
                case ZalveroSystem.Inv:
                    retVal = _quasaLin.IDepart.Barracks;
                    break;
                default:
                    retVal = String.Empty;
                    break;
            }
            return retVal.Trim();
        }

        /// <summary>
        /// Returns the UserID from logon id from personnel file.
        /// </summary>
        /// <returns>String.</returns>
        public String GetUserId(string logonId)
        {
            String retVal = String.Empty;
            short logonIdIndex = 5; // This index is logonid.

            using (LOGONDALC UserData = new LOGONDALC(_quasaLin.DataFilePath("LOGON"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.LOGON uRec = new QuaveVik.Zalvero.Common.Objects.LOGON();

                uRec.LogOnID = logonId;
                // FFCODES is consulted only when the logon id exists in LOGON.
                if (UserData.Get(ref uRec, 0))
                {
                    using (FFCodesDALC ffCodesData = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES"), " ", true))
                    {
                        // Get full id (inc agency prefix)
                        QuaveVik.Zalvero.Common.Objects.FFCodes record = new QuaveVik.Zalvero.Common.Objects.FFCodes();
                        record.LogOnID = logonId;
                        if (ffCodesData.Get(ref record, logonIdIndex))
                        {
                            retVal = record.ID;                            
                        }
                    }
                }

                if (uRec != null)
                {
                    uRec.Dispose();
                    uRec = null;
                }
            }

            // If either lookup fails, the logon id is returned unchanged.
            if (retVal == string.Empty)
            {
                retVal = logonId;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the localized security string for a user ID in a particular system.
        /// </summary>
        /// <param name="userId">String.</param>
        /// <param name="systemType">String.</param>
        /// <returns>String.</returns>
        public String GetSecurityRights(String userId, String systemType)
        {
            String forSystem = String.Empty;
            
            return GetSecurityRights(userId, systemType, forSystem);

        }

        /// <summary>
        /// Returns the localized security string for a user ID in a particular system.
        /// </summary>
        /// <param name="userId">String.</param>
        /// <param name="systemType">String.</param>
        /// <param name="forSystem">For system in older apps where we need to specify a drive</param>
        /// <returns>String.</returns>
        public String GetSecurityRights(String userId, String systemType, String forSystem)
        {
            String GroupRights = String.Empty;
            String defaultOff = new String('0', 300);
            String OfficerRights = new String(' ', 300);
            
            // The logon id is resolved to the full personnel id first, and USR2GRP and SECURITY
            // are then looked up by that id.
            userId = GetUserId(userId);

            GroupRights = GetGroupSecurityRights(userId, systemType, forSystem);
            OfficerRights = GetUserSecurityRights(userId, systemType, forSystem);

            // Officer settings override group settings position by position (see
            // GetMergedSecurityRights).
            return GetMergedSecurityRights(GroupRights, OfficerRights);
        }

        /// <summary>
        /// Returns the group security rights of the user id for the given system.
        /// </summary>
        /// <param name="userId">User Id.</param>
        /// <param name="systemType">System type (RMS,CIV,etc.).</param>
        /// <param name="forSystem">For system in older apps where we need to specify a drive</param>
        /// <returns>Group security rights of the user id for the given system.</returns>
        private String GetGroupSecurityRights(String userId, String systemType, String forSystem)
        {
            // Starts as 300 '0' characters; groups can only switch positions on.
            String defaultOff = new String('0', 300);
            char[] GroupRights = defaultOff.ToCharArray();
            String Temp = String.Empty;
            using (USR2GRPDALC _usr2GrpDalc = new USR2GRPDALC(_quasaLin.DataFilePath("USR2GRP", forSystem), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.USR2GRP _usr2Rec = new QuaveVik.Zalvero.Common.Objects.USR2GRP();

                _usr2Rec.ID = userId;
                // All of the user's group memberships, read through key 2.
                List<QuaveVik.Zalvero.Common.Objects.USR2GRP> objUsr2Rec = _usr2GrpDalc.GetList(_usr2Rec, 2);
                if (objUsr2Rec.Count > 0)
                {
                    using (SecurityDALC _securityDalc = new SecurityDALC(_quasaLin.DataFilePath("SECURITY", forSystem), " ", true))
                    {
                        QuaveVik.Zalvero.Common.Objects.Security _securityRecord = new QuaveVik.Zalvero.Common.Objects.Security();
                        foreach (QuaveVik.Zalvero.Common.Objects.USR2GRP user in objUsr2Rec)
                        {
                            // Inactive memberships contribute nothing.
                            if (user.ActiveYN == "Y")
                            {
                                _securityRecord.tClearRec();
                                // Group rights are stored in SECURITY under "@" + GroupID for the
                                // system type.
                                _securityRecord.ID = "@" + user.GroupID;
                                _securityRecord.SysType = systemType;
                                if (_securityDalc.Get(ref _securityRecord, 0))
                                {
                                    // Padded to 300 with '0', so a short stored string leaves the
                                    // remaining positions off.
                                    Temp = _securityRecord.SecString.PadRight(300, '0');
                                    // Cascade the security rights to remeber the rights  
                                    //  that are turned on.                                
                                    for (int i = 0; i <= Temp.Length - 1; i++)
                                    {
                                        // Only 'Y' or '1' is copied, so groups combine as an OR.
                                        // E.g. "Y0" and "01" give "Y1", and a group's 'N' never
                                        // clears another group's 'Y'.
                                        if (Temp.Substring(i, 1) == "Y" || Temp.Substring(i, 1) == "1")
                                        {
                                            GroupRights[i] = Convert.ToChar(Temp.Substring(i, 1));
                                        }
                                    }
                                }
                            }
                        }
                        if (_securityRecord != null)
                        {
                            _securityRecord.Dispose();
                            _securityRecord = null;
                        }
                    }
                }

                if (objUsr2Rec != null)
                {
                    objUsr2Rec = null;
                }

                if (_usr2Rec != null)
                {
                    _usr2Rec.Dispose();
                    _usr2Rec = null;
                }
            }

            StringBuilder s = new StringBuilder();
            foreach (char c in GroupRights)
            {
                s.Append(c);
            }
            return s.ToString();
        }

        /// <summary>
        /// Returns the user security rights of the user id for the given system.
        /// </summary>
        /// <param name="userId">User Id.</param>
        /// <param name="systemType">System type (RMS,CIV,etc.).</param>
        /// <param name="forSystem">For system in older apps where we need to specify a drive</param>
        /// <returns>User security rights of the user id for the given system.</returns>
        private String GetUserSecurityRights(String userId, String systemType, String forSystem)
        {
            String OfficerRights = String.Empty;
            // Returns an empty string when the user has no row of their own for this system, which
            // leaves the group rights unchanged in the merge.
            using (SecurityDALC _securityDalc = new SecurityDALC(_quasaLin.DataFilePath("SECURITY", forSystem), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.Security _securityRecord = new QuaveVik.Zalvero.Common.Objects.Security();
                _securityRecord.ID = userId;
                _securityRecord.SysType = systemType;
                if (_securityDalc.Get(ref _securityRecord, 0))
                {
                    // Padding with '0' makes every position past the stored string an explicit
                    // off, and it overrides group rights in the merge.
                    OfficerRights = _securityRecord.SecString.PadRight(300, '0');
                }

                if (_securityRecord != null)
                {
                    _securityRecord.Dispose();
                    _securityRecord = null;
                }
            }
            return OfficerRights;
        }

        /// <summary>
        /// Merges the two strings.
        /// </summary>
        /// <param name="groupRights"></param>
        /// <param name="officerRights"></param>
        /// <returns></returns>
        public String GetMergedSecurityRights(String groupRights, String officerRights)
        {
            String mergedString = String.Empty;

            // officerRights must be no longer than groupRights or indexing past its end throws.
            // PadRight does not shorten, so a stored string over 300 characters stays longer.
            char[] GroupRights = groupRights.ToCharArray();

            string Temp = String.Empty;
            for (int i = 0; i <= officerRights.Length - 1; i++)
            {
                Temp = officerRights.Substring(i, 1);
                // A space means the officer has no own setting and keeps the group value; any
                // other character wins. E.g. group "Y10" with officer " 0N" gives "Y0N".
                if (Temp != " ")
                {
                    GroupRights[i] = Temp[0];
                }
            }
            StringBuilder s = new StringBuilder();
            foreach (char c in GroupRights)
            {
                s.Append(c);
            }
            return s.ToString();
        }

		/// <summary>
		/// Opens all the security tables.		
		/// </summary>
		/// <param name="personnelID">Id of the personnel record.</param>
        /// <param name="bForFire">whether called from fire</param>
        /// <param name="fireID">the id of the fire person</param>
		/// <returns>if opens the file.</returns>
        public bool OpenSecurityFiles(String personnelID, Boolean bForFire, string fireID)
		{	
            bool success = false;
			try				
			{
                // An empty personnel id opens nothing and returns false.
                if (personnelID != String.Empty)
                {
                    // Fire callers use the fire id when one is given.
                    if (bForFire == true && !string.IsNullOrEmpty(fireID))
                    {

                        _securityID = fireID;
                    }
                    else
                    {
                        _securityID = personnelID;
                    }
                    
                    // These files stay open on the instance for the single-argument
                    // GetSecurityRights until CloseSecurityFiles or Dispose.
                    _securityDALC = new SecurityDALC();
                    _security = new QuaveVik.Zalvero.Common.Objects.Security();
                    // Fire security comes from the .ZUR files on Disk(7) when that disk is
                    // configured; otherwise the normal data path is used.
                    if (bForFire == true && !string.IsNullOrEmpty(_quasaLin.Disk(7)))
                    {
                        _securityDALC.OpenFile(_quasaLin.Disk(7) + "SECURITY.ZUR", BtrFileMode.Normal);
                    }
                    else
                    {
                        _securityDALC.OpenFile(_quasaLin.DataFilePath("SECURITY"), BtrFileMode.Normal);
                    }

                    _usr2GrpDALC = new USR2GRPDALC();
                    _usr2Grp = new QuaveVik.Zalvero.Common.Objects.USR2GRP();
                    if (bForFire == true && !String.IsNullOrEmpty(_quasaLin.Disk(7)))
                    {
                        _usr2GrpDALC.OpenFile(_quasaLin.Disk(7) + "USR2GRP.ZUR", BtrFileMode.Normal);
                    }
                    else
                    {
                        _usr2GrpDALC.OpenFile(_quasaLin.DataFilePath("USR2GRP"), BtrFileMode.Normal);
                    }

                    success = true;
                }
			}
			catch
			{

			}
            // Any exception leaves success false. Files opened before the failure stay on the
            // instance until CloseSecurityFiles or Dispose.
            return success;
		}

        /// <summary>
		/// Returns the localized security string for a user id in a particular system.
		/// </summary>
		/// <param name="systemType">System type (RMS,CIV,etc.).</param>
		/// <returns>Security rights of the user id for the given system.</returns>        
        public String GetSecurityRights(String systemType)
        {

            String officerRights = String.Empty;
            String defaultOff = new String('0', 300);            
            String groupRights = new String(' ', 300);
            
            // Requires a successful OpenSecurityFiles, since this reads _securityID and the files
            // opened there.
            groupRights = GetGroupSecurityRights(systemType);
            officerRights = GetUserSecurityRights(systemType);

            return GetMergedSecurityRights(groupRights, officerRights);
        }

		/// <summary>
		/// Returns the group security rights of the user id for the given system.		
		/// </summary>
		/// <param name="systemType">System type (RMS,CIV,etc.).</param>
		/// <returns>Group security rights of the user id for the given system.</returns>
        private String GetGroupSecurityRights(String systemType)
        {
            String defaultOff = new String('0', 300);
            char[] GroupRights = defaultOff.ToCharArray();
            String Temp = String.Empty;
          
            // _usr2Grp and _security are shared records reused across calls, so the record is
            // cleared before its key is set.
            _usr2Grp.tClearRec();
            _usr2Grp.ID = _securityID;
            List<QuaveVik.Zalvero.Common.Objects.USR2GRP> objUsr2Rec = _usr2GrpDALC.GetList(_usr2Grp,2);
            if (objUsr2Rec.Count > 0)
            {
                foreach (QuaveVik.Zalvero.Common.Objects.USR2GRP user in objUsr2Rec)
                {
                    if (user.ActiveYN == "Y")
                    {
                        _security.tClearRec();
                        _security.ID = "@" + user.GroupID;
                        _security.SysType = systemType;
                        if (_securityDALC.Get(ref _security, 0))
                        {
                            Temp = _security.SecString.PadRight(300, '0');
                            // Cascade the security rights to remeber the rights  
                            //  that are turned on.                                
                            for (int i = 0; i <= Temp.Length - 1; i++)
                            {
                                if (Temp.Substring(i, 1) == "Y" || Temp.Substring(i, 1) == "1")
                                {
                                    GroupRights[i] = Convert.ToChar(Temp.Substring(i, 1));
                                }
                            }
                        }
                    }
                }
                
            }
            if (objUsr2Rec != null)
            {
                objUsr2Rec = null;
            }
            
            StringBuilder s = new StringBuilder();
            foreach (char c in GroupRights)
            {
                s.Append(c);
            }
            return s.ToString();
        }

        /// <summary>
        /// Returns the user security rights of the user id for the given system.
        /// </summary>
        /// <param name="systemType">System type (RMS,CIV,etc.).</param>
        /// <returns>User security rights of the user id for the given system.</returns>
        private String GetUserSecurityRights(String systemType)
        {
            String OfficerRights = string.Empty;

            _security.ID = _securityID;
            _security.SysType = systemType;
            if (_securityDALC.Get(ref _security, 0))
            {
                OfficerRights = _security.SecString.PadRight(300, '0');
            }
            return OfficerRights;
        }

		/// <summary>
		/// Closes the file.
		/// </summary>
		public void CloseSecurityFiles()
		{
            if (_securityDALC != null)
            {
                if (_securityDALC.FileIsOpen)
                {
                    _securityDALC.CloseFile();
                }
                _securityDALC.Dispose();
                _securityDALC = null;
            }
            if (_usr2GrpDALC != null)
            {
                if (_usr2GrpDALC.FileIsOpen)
                {
                    _usr2GrpDALC.CloseFile();
                }
                _usr2GrpDALC.Dispose();
                _usr2GrpDALC = null;
            }
		}
		#region API TESTING CODE
        
        #region API Tranlations

        /// <summary>
        /// Returns the internal code for the specified external code for the given API and table.
        /// </summary>
        /// <param name="api">The API which utilizes this translation (e.g., webservice for the ZALVEROLink).</param>
        /// <param name="table">The table number</param>
        /// <param name="externalCode">The external code needing to be translated.</param>
        /// <returns>The corresponding internal code.</returns>
        /// <remarks>
        /// The codes are only returned if the codes are marked as the "Primary" code for the internal codes.  For example for
        /// table 2 of an API, there are 2 externals codes linked to one internal code.  Only of them is marked as the "primary" and
        /// will be returned by this function.
        /// </remarks>
        public string GetInternalCode(string api, string table, string externalCode)
        {
            _errorMessage = string.Empty;
            string retVal = string.Empty;
            List<QuaveVik.Zalvero.Common.Objects.TranCode> translateRecords = null;
            try
            {
                using (TranCodeDALC translateDalc = new TranCodeDALC(_quasaLin.DataFilePath("TRANCODE"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.TranCode translateParameters = new QuaveVik.Zalvero.Common.Objects.TranCode();
                    translateParameters.ForApi = api;
                    translateParameters.Table = table;
                    translateParameters.TheirCode = externalCode;
                    translateParameters.PrimaryCodeYN = "Y";
                    // Key 2 on API, table, external code and the primary flag. The first matching
                    // row wins; a miss returns an empty string.
                    translateRecords = translateDalc.GetList(translateParameters, 2);
                    if (translateParameters != null)
                    {
                        translateParameters.Dispose();
                        translateParameters = null;
                    }
                }
                if (translateRecords.Count > 0)
                {
                    retVal = translateRecords[0].YourCode;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (translateRecords != null)
                {
                    translateRecords = null;
                }
            }
            
            return retVal;
        }

        /// <summary>
        /// Returns the external code for the specified internal code for the given API and table.
        /// </summary>
        /// <param name="api">The API which utilizes this translation (e.g., webservice for the ZALVEROLink).</param>
        /// <param name="table">The table number</param>
        /// <param name="internalCode">The internal code needing to be converted.</param>
        /// <returns>The external code, if one exists</returns>
        public string GetExternalCode(string api, string table, string internalCode)
        {
            _errorMessage = string.Empty;
            string retVal = string.Empty;
            List<QuaveVik.Zalvero.Common.Objects.TranCode> translateRecords = null;
            try
            {
                using (TranCodeDALC translateDalc = new TranCodeDALC(_quasaLin.DataFilePath("TRANCODE"), " ", true))
                {
                    using (QuaveVik.Zalvero.Common.Objects.TranCode translateParameters = new QuaveVik.Zalvero.Common.Objects.TranCode())
                    {
                        translateParameters.ForApi = api;
                        translateParameters.Table = table;
                        translateParameters.YourCode = internalCode;
                        translateParameters.PrimaryGoingOutYN = "Y";
                        // Key 1 with PrimaryGoingOutYN "Y", so only the row marked for outbound
                        // use is returned.
                        translateRecords = translateDalc.GetList(translateParameters,1);
                    }
                }
                if (translateRecords.Count > 0)
                {
                    retVal = translateRecords[0].TheirCode;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (translateRecords != null)
                {
                    translateRecords = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Allows creation and/or updating of a new translation.
        /// </summary>
        /// <param name="api">The API which utilizes this translation (e.g., webservice for the ZALVEROLink).</param>
        /// <param name="table">The table number</param>
        /// <param name="internalCode">The internal code needing to be translated.</param>
        /// <param name="externalCode">The external code needing to be converted.</param>
        /// <returns>The external code, if one exists</returns>
        public bool CreateAPITranslation(string api, string table, string internalCode, string externalCode)
        {
            _errorMessage = string.Empty;
            bool retVal = false;
            try
            {
                using (TranCodeDALC translateDalc = new TranCodeDALC(_quasaLin.DataFilePath("TRANCODE"), _userId, true))
                {
                    using (QuaveVik.Zalvero.Common.Objects.TranCode translateParameters = new QuaveVik.Zalvero.Common.Objects.TranCode())
                    {
                        translateParameters.ForApi = api;
                        translateParameters.Table = table;
                        translateParameters.YourCode = internalCode;
                        translateParameters.TheirCode = externalCode;
                        // InsertOrUpdate on key 0 by API, table, internal and external code;
                        // neither primary flag is set here.
                        retVal = translateDalc.InsertOrUpdate(translateParameters, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }
        #endregion


        #endregion

        #region Lookup Table Functions

        #region Get

        /// <summary>
        /// Returns the value for the field name inputted from the given parameters.
		/// </summary>
        /// <param name="tableType">Lookup type.</param>
        /// <param name="tableValue">String.</param>
        /// <param name="keyValue">String.</param>
        /// <param name="fieldName">String.</param>
        /// <returns>String.</returns>
        public String GetLookupData(LookupTableType tableType, String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            // Inputs are trimmed here; the getters below use them as given.
            tableValue = tableValue.Trim();
            keyValue = keyValue.Trim();
            fieldName = fieldName.Trim();
            switch (tableType)
            {
                case LookupTableType.EmsTable:
                    retVal = GetEMTablesField(tableValue, keyValue, fieldName);
                    break;
                case LookupTableType.FireTable:
                    // The agency's CODES file is used only when it holds rows for this table, and
                    // this is checked again on every call. Types not handled return an empty
                    // string.
                    if (IsUsingMultiAgencyFmtables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesFMSField(tableValue, keyValue, fieldName, CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetFMTablesField(tableValue, keyValue, fieldName);
                    }
                    break;
                case LookupTableType.JailTable:
                    retVal = GetJMTablesField(tableValue, keyValue, fieldName);
                    break;
                case LookupTableType.MpsCodes:
                    if (IsUsingMultiAgencyMpsCodes(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesMPSField(tableValue, keyValue, fieldName, CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetMPSCodesField(tableValue, keyValue, fieldName);
                    }
                    break;
                case LookupTableType.NibrsTables:
                    retVal = GetNIBRSField(tableValue, keyValue, fieldName);
                    break;
                case LookupTableType.OtherTable:
                    retVal = GetQSTablesField(tableValue, keyValue, fieldName);
                    break;
                case LookupTableType.RmTables:
                    if (IsUsingMultiAgencyRmTables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesRMSField(tableValue, keyValue, fieldName, CurrentAgencyCode);                        
                    }
                    else
                    {
                        retVal = GetRMTablesField(tableValue, keyValue, fieldName);
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the a specified field from an EM table.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns>String.</returns>
        private String GetEMTablesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (emtablesDALC emTables = new emtablesDALC(_quasaLin.DataFilePath("EMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.emtables tRec = new QuaveVik.Zalvero.Common.Objects.emtables();

                    tRec.AutoTrimFields = true;
                    tRec.table = tableValue;
                    tRec.keyCode = keyValue;
                
                    // Exact match on table and key code through key 0. A miss gives an empty
                    // string; an exception also gives an empty string, with its message in
                    // ErrorMessage.
                    if (emTables.Get(ref tRec, 0))
                    {
                        // The field is resolved by name at run time, e.g. "Desc" or "A2".
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for FMS tables.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns>ComboboxItem.</returns>
        private String GetFMTablesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (FmTablesDALC fmTables = new FmTablesDALC(_quasaLin.DataFilePath("FMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.FmTables tRec = new QuaveVik.Zalvero.Common.Objects.FmTables();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;

                    // Same lookup as GetEMTablesField, against FMTABLES.
                    if (fmTables.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for FMS tables.
        /// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <param name="agencyCodeToUse">The name of the agency code to use (usually for centralized dbs).</param>
        /// <returns></returns>
        private String GetCodesFMSField(String tableValue, String keyValue, String fieldName, String agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (CodesFMSDALC codesFms = new CodesFMSDALC(_quasaLin.DataFilePath("CODESFMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesFMS tRec = new QuaveVik.Zalvero.Common.Objects.CodesFMS();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;
                    tRec.AgencyCode = agencyCodeToUse;

                    // Same lookup with the agency code added to the key, against CODESFMS.
                    if (codesFms.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for JMS tables.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns>ComboboxItem.</returns>
        private String GetJMTablesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (JmTablesDALC jmTables = new JmTablesDALC(_quasaLin.DataFilePath("JMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.JmTables tRec = new QuaveVik.Zalvero.Common.Objects.JmTables();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;

                    // Same lookup as GetEMTablesField, against JMTABLES.
                    if (jmTables.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for MPS codes.
        /// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns></returns>
        private String GetMPSCodesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (MpscodesDALC mpsCodes = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Mpscodes tRec = new QuaveVik.Zalvero.Common.Objects.Mpscodes();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;

                    // Same lookup as GetEMTablesField, against MPSCODES.
                    if (mpsCodes.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for Multi Agency MPS codes.
        /// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns></returns>
        private String GetCodesMPSField(String tableValue, String keyValue, String fieldName, string agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (CodesMPSDALC codesMPS = new CodesMPSDALC(_quasaLin.DataFilePath("CODESMPS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesMPS tRec = new QuaveVik.Zalvero.Common.Objects.CodesMPS();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;
                    tRec.AgencyCode = agencyCodeToUse;

                    // Same lookup with the agency code added to the key, against CODESMPS.
                    if (codesMPS.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for Nibrs tables.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns></returns>
        private String GetNIBRSField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (NibrsDALC nibrsTables = new NibrsDALC(_quasaLin.DataFilePath("NIBRS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Nibrs tRec = new QuaveVik.Zalvero.Common.Objects.Nibrs();

                    tRec.AutoTrimFields = true;
                    tRec.TableId = tableValue;
                    tRec.KeyCode = keyValue;
                    
                    // Same lookup as GetEMTablesField, against NIBRS keyed by TableId.
                    if (nibrsTables.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for Qs tables.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns>ComboboxItem.</returns>
        private String GetQSTablesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (QsTablesDALC qsTables = new QsTablesDALC(_quasaLin.DataFilePath("QSTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.QsTables tRec = new QuaveVik.Zalvero.Common.Objects.QsTables();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;

                    // Same lookup as GetEMTablesField, against QSTABLES.
                    if (qsTables.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for RMS tables.
		/// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <returns>ComboboxItem.</returns>
        private String GetRMTablesField(String tableValue, String keyValue, String fieldName)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (RmtablesDALC rmTables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Rmtables tRec = new QuaveVik.Zalvero.Common.Objects.Rmtables();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;

                    // Same lookup as GetEMTablesField, against RMTABLES.
                    if (rmTables.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for Multi Agency RMS tables.
        /// </summary>
        /// <param name="tableValue">Table to be checked in.</param>
        /// <param name="keyValue">The key value to find a match for.</param>
        /// <param name="fieldName">Returns the value along with the corresponding Key Code.  </param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns>ComboboxItem.</returns>
        private String GetCodesRMSField(String tableValue, String keyValue, String fieldName, string agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            try
            {
                using (CodesRMSDALC codesRms = new CodesRMSDALC(_quasaLin.DataFilePath("CODESRMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesRMS tRec = new QuaveVik.Zalvero.Common.Objects.CodesRMS();

                    tRec.AutoTrimFields = true;
                    tRec.Table = tableValue;
                    tRec.KeyCode = keyValue;
                    tRec.AgencyCode = agencyCodeToUse;

                    // Same lookup with the agency code added to the key, against CODESRMS.
                    if (codesRms.Get(ref tRec, 0))
                    {
                        short fieldIndex = tRec.tFieldByName(fieldName);
                        retVal = tRec.tGetFieldValue(fieldIndex);
                    }

                    if (tRec != null)
                    {
                        tRec.Dispose();
                        tRec = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        #endregion


        #region GetTable

        /// <summary>
        /// Returns a dictionary collection of values from a file containing a lookup.
        /// </summary>
        /// <param name="tableType">The type of lookup (EM Table, MPS Codes, RM Tables, etc.</param>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        public Dictionary<String, String> GetLookupTable(LookupTableType tableType, String tableNumber)
        {
            switch (tableType)
            {
                case LookupTableType.EmsTable:
                    return GetEMTablesTable(tableNumber);
                case LookupTableType.FireTable:
                    if (IsUsingMultiAgencyFmtables(tableNumber, CurrentAgencyCode))
                    {
                        return GetCodesFMSTable(tableNumber, CurrentAgencyCode);
                    }
                    else
                    {
                        return GetFMTablesTable(tableNumber);
                    }
                case LookupTableType.JailTable:
                    return GetJMTablesTable(tableNumber);
                case LookupTableType.MpsCodes:
                    if (IsUsingMultiAgencyMpsCodes(tableNumber, CurrentAgencyCode))
                    {
                        return GetCodesMPSTable(tableNumber, CurrentAgencyCode);
                    }
                    else
                    {
                        return GetMPSCodesTable(tableNumber);
                    }
                case LookupTableType.NibrsTables:
                    return GetNIBRSTable(tableNumber);
                case LookupTableType.OtherTable:
                    return GetQSTablesTable(tableNumber);
                case LookupTableType.RmTables:
                    if (IsUsingMultiAgencyRmTables(tableNumber, CurrentAgencyCode))
                    {
                        return GetCodesRMSTable(tableNumber, CurrentAgencyCode);
                    }
                    else
                    {
                        return GetRMTablesTable(tableNumber);
                    }
                default:
                    break;
            }
            // Returns null for types not handled above.
            return null;
        }

        /// <summary>
        /// Returns key value and description pair for EM tables.
		/// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetEMTablesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();            

            using (emtablesDALC emTables = new emtablesDALC(_quasaLin.DataFilePath("EMTABLES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.emtables emTablesPrm = new QuaveVik.Zalvero.Common.Objects.emtables();

                emTablesPrm.table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.emtables> emTablesList = emTables.GetList(emTablesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.emtables emTable in emTablesList)
                {
                    // Only active rows with a non-blank key and description are kept.
                    // Dictionary.Add throws on a duplicate trimmed key, and nothing in these table
                    // readers catches it.
                    if (emTable.activeYN == "Y" && emTable.keyCode.Trim() != String.Empty && emTable.description.Trim() != string.Empty)
                    {
                        retVal.Add(emTable.keyCode.Trim(), emTable.description.Trim());
                    }
                }

                if (emTablesPrm != null)
                {
                    emTablesPrm.Dispose();
                    emTablesPrm = null;
                }
            }
            return retVal;

        }

        /// <summary>
        /// Returns key value and description pair for FMS tables.
		/// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetFMTablesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();            

            using (FmTablesDALC fmTables = new FmTablesDALC(_quasaLin.DataFilePath("FMTABLES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.FmTables fmTablesPrm = new QuaveVik.Zalvero.Common.Objects.FmTables();

                fmTablesPrm.Table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.FmTables> fmTablesList = fmTables.GetList(fmTablesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.FmTables fmTable in fmTablesList)
                {
                    // FM, JM, QS, MPS and RM rows count as active when AorI is "A".
                    if (fmTable.AorI == "A" && fmTable.KeyCode.Trim() != String.Empty && fmTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(fmTable.KeyCode.Trim(), fmTable.Desc.Trim());
                    }
                }

                if (fmTablesPrm != null)
                {
                    fmTablesPrm.Dispose();
                    fmTablesPrm = null;
                }
            }
            return retVal;
        }

        private Dictionary<String, String> GetCodesFMSTable(String tableNumber, string agencyCodeToUse)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (CodesFMSDALC codesFms = new CodesFMSDALC(_quasaLin.DataFilePath("CODESFMS"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.CodesFMS codesFmsPrm = new QuaveVik.Zalvero.Common.Objects.CodesFMS();

                codesFmsPrm.Table = tableNumber;
                codesFmsPrm.AgencyCode = agencyCodeToUse;
                List<QuaveVik.Zalvero.Common.Objects.CodesFMS> codesFmsList = codesFms.GetList(codesFmsPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.CodesFMS codesFmsTable in codesFmsList)
                {
                    if (codesFmsTable.AorI == "A" && codesFmsTable.KeyCode.Trim() != String.Empty && codesFmsTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(codesFmsTable.KeyCode.Trim(), codesFmsTable.Desc.Trim());
                    }
                }

                if (codesFmsPrm != null)
                {
                    codesFmsPrm.Dispose();
                    codesFmsPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for JMS tables.
		/// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetJMTablesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();            

            using (JmTablesDALC jmTables = new JmTablesDALC(_quasaLin.DataFilePath("JMTABLES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.JmTables jmTablesPrm = new QuaveVik.Zalvero.Common.Objects.JmTables();

                jmTablesPrm.Table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.JmTables> jmTablesList = jmTables.GetList(jmTablesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.JmTables jmTable in jmTablesList)
                {
                    if (jmTable.AorI == "A" && jmTable.KeyCode.Trim() != String.Empty && jmTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(jmTable.KeyCode.Trim(), jmTable.Desc.Trim());
                    }
                }

                if (jmTablesPrm != null)
                {
                    jmTablesPrm.Dispose();
                    jmTablesPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for QS tables.
		/// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetQSTablesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (QsTablesDALC qsTables = new QsTablesDALC(_quasaLin.DataFilePath("QSTABLES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.QsTables qsTablesPrm = new QuaveVik.Zalvero.Common.Objects.QsTables();

                qsTablesPrm.Table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.QsTables> qsTablesList = qsTables.GetList(qsTablesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.QsTables qsTable in qsTablesList)
                {
                    if (qsTable.AorI == "A" && qsTable.KeyCode.Trim() != String.Empty && qsTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(qsTable.KeyCode.Trim(), qsTable.Desc.Trim());
                    }
                }

                if (qsTablesPrm != null)
                {
                    qsTablesPrm.Dispose();
                    qsTablesPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for MPS codes
        /// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetMPSCodesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (MpscodesDALC mpsCodes = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.Mpscodes mpsCodesPrm = new QuaveVik.Zalvero.Common.Objects.Mpscodes();

                mpsCodesPrm.Table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.Mpscodes> mpsCodesList = mpsCodes.GetList(mpsCodesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.Mpscodes mpsCode in mpsCodesList)
                {
                    if (mpsCode.AorI == "A" && mpsCode.KeyCode.Trim() != String.Empty && mpsCode.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(mpsCode.KeyCode.Trim(), mpsCode.Desc.Trim());
                    }
                }

                if (mpsCodesPrm != null)
                {
                    mpsCodesPrm.Dispose();
                    mpsCodesPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for MPS codes
        /// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns></returns>
        private Dictionary<String, String> GetCodesMPSTable(String tableNumber, string agencyCodeToUse)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (CodesMPSDALC codesMPS = new CodesMPSDALC(_quasaLin.DataFilePath("CODESMPS"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.CodesMPS codesMPSPrm = new QuaveVik.Zalvero.Common.Objects.CodesMPS();

                codesMPSPrm.Table = tableNumber;
                codesMPSPrm.AgencyCode = agencyCodeToUse;
                List<QuaveVik.Zalvero.Common.Objects.CodesMPS> codesMPSList = codesMPS.GetList(codesMPSPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.CodesMPS codesMPSCode in codesMPSList)
                {
                    if (codesMPSCode.AorI == "A" && codesMPSCode.KeyCode.Trim() != String.Empty && codesMPSCode.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(codesMPSCode.KeyCode.Trim(), codesMPSCode.Desc.Trim());
                    }
                }

                if (codesMPSPrm != null)
                {
                    codesMPSPrm.Dispose();
                    codesMPSPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for NIBRS codes.
        /// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetNIBRSTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (NibrsDALC nibrs = new NibrsDALC(_quasaLin.DataFilePath("NIBRS"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.Nibrs nibrsPrm = new QuaveVik.Zalvero.Common.Objects.Nibrs();

                nibrsPrm.TableId = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.Nibrs> nibrsList = nibrs.GetList(nibrsPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.Nibrs nibrsCode in nibrsList)
                {
                    // NIBRS rows have no active flag, so every row with a key and description is
                    // returned.
                    if (nibrsCode.KeyCode.Trim() != String.Empty && nibrsCode.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(nibrsCode.KeyCode.Trim(), nibrsCode.Desc.Trim());
                    }
                }

                if (nibrsPrm != null)
                {
                    nibrsPrm.Dispose();
                    nibrsPrm = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns key value and description pair for RMS tables.
        /// </summary>
        /// <param name="tableNumber">The actual lookup table number.</param>
        /// <returns></returns>
        private Dictionary<String, String> GetRMTablesTable(String tableNumber)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (RmtablesDALC rmTables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.Rmtables rmTablesPrm = new QuaveVik.Zalvero.Common.Objects.Rmtables();

                rmTablesPrm.Table = tableNumber;
                List<QuaveVik.Zalvero.Common.Objects.Rmtables> rmTablesList = rmTables.GetList(rmTablesPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.Rmtables rmTable in rmTablesList)
                {
                    if (rmTable.AorI == "A" && rmTable.KeyCode.Trim() != String.Empty && rmTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(rmTable.KeyCode.Trim(), rmTable.Desc.Trim());
                    }
                }

                if (rmTablesPrm != null)
                {
                    rmTablesPrm.Dispose();
                    rmTablesPrm = null;
                }
            }
            return retVal;
        }

        private Dictionary<String, String> GetCodesRMSTable(String tableNumber, string agencyCodeToUse)
        {
            Dictionary<String, String> retVal = new Dictionary<String, String>();

            using (CodesRMSDALC codesRms = new CodesRMSDALC(_quasaLin.DataFilePath("CODESRMS"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.CodesRMS codesRmsPrm = new QuaveVik.Zalvero.Common.Objects.CodesRMS();

                codesRmsPrm.Table = tableNumber;
                codesRmsPrm.AgencyCode = agencyCodeToUse;
                List<QuaveVik.Zalvero.Common.Objects.CodesRMS> codesRmsList = codesRms.GetList(codesRmsPrm, 0);
                foreach (QuaveVik.Zalvero.Common.Objects.CodesRMS codesRmsTable in codesRmsList)
                {
                    if (codesRmsTable.AorI == "A" && codesRmsTable.KeyCode.Trim() != String.Empty && codesRmsTable.Desc.Trim() != string.Empty)
                    {
                        retVal.Add(codesRmsTable.KeyCode.Trim(), codesRmsTable.Desc.Trim());
                    }
                }

                if (codesRmsPrm != null)
                {
                    codesRmsPrm.Dispose();
                    codesRmsPrm = null;
                }
            }
            return retVal;
        }

        #endregion

        /// <summary>
        /// Returns the corresponding code for a given table type and description.  This is a reverse lookup
        /// for most tables.
        /// </summary>
        /// <param name="tableType">The table type to look for.</param>
        /// <param name="tableValue">The table number to pull from.</param>
        /// <param name="description">The description to find the matching code for.</param>
        /// <returns></returns>
        public String GetCodeFromDescription(LookupTableType tableType, String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            // Inputs are trimmed here before dispatch.
            tableValue = tableValue.Trim();
            description = description.Trim();
            switch (tableType)
            {
                case LookupTableType.EmsTable:
                    retVal = GetEMTablesCodeFromDescription(tableValue, description);
                    break;
                case LookupTableType.FireTable:
                    if (IsUsingMultiAgencyFmtables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesFMSCodeFromDescription(tableValue, description, CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetFMTablesCodeFromDescription(tableValue, description);
                    }
                    break;
                case LookupTableType.JailTable:
                    retVal = GetJMTablesCodeFromDescription(tableValue, description);
                    break;
                case LookupTableType.MpsCodes:
                    if (IsUsingMultiAgencyMpsCodes(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesMPSCodeFromDescription(tableValue, description, CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetMPSCodesCodeFromDescription(tableValue, description);
                    }
                    break;
                case LookupTableType.NibrsTables:
                    retVal = GetNIBRSCodeFromDescription(tableValue, description);
                    break;
                case LookupTableType.OtherTable:
                    retVal = GetQSTablesCodeFromDescription(tableValue, description);
                    break;
                case LookupTableType.RmTables:
                    if (IsUsingMultiAgencyRmTables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesRMSCodeFromDescription(tableValue, description, CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetRMTablesCodeFromDescription(tableValue, description);
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a EM table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetEMTablesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.emtables> emTablesList = null;
            try
            {
                using (emtablesDALC emTables = new emtablesDALC(_quasaLin.DataFilePath("EMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.emtables emTablesPrm = new QuaveVik.Zalvero.Common.Objects.emtables();

                    emTablesPrm.AutoTrimFields = true;
                    emTablesPrm.table = tableValue;
                    emTablesList = emTables.GetList(emTablesPrm, 0);

                    if (emTablesPrm != null)
                    {
                        emTablesPrm.Dispose();
                        emTablesPrm = null;
                    }
                }

                if (emTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.emtables emTable in emTablesList)
                    {
                        emTable.AutoTrimFields = true;
                        // Case-insensitive match on the description. The first row in key order
                        // wins, and its key code comes back trimmed because AutoTrimFields is set
                        // on the row.
                        if (emTable.description.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = emTable.keyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (emTablesList != null)
                {
                    emTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a FMS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetFMTablesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.FmTables> fmTablesList = null;
            try
            {
                using (FmTablesDALC fmTables = new FmTablesDALC(_quasaLin.DataFilePath("FMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.FmTables fmTablesPrm = new QuaveVik.Zalvero.Common.Objects.FmTables();

                    fmTablesPrm.AutoTrimFields = true;
                    fmTablesPrm.Table = tableValue;
                    fmTablesList = fmTables.GetList(fmTablesPrm, 0);

                    if (fmTablesPrm != null)
                    {
                        fmTablesPrm.Dispose();
                        fmTablesPrm = null;
                    }
                }

                if (fmTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.FmTables fmTable in fmTablesList)
                    {
                        fmTable.AutoTrimFields = true;
                        if (fmTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = fmTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (fmTablesList != null)
                {
                    fmTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a FMS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns></returns>
        private String GetCodesFMSCodeFromDescription(String tableValue, String description, string agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.CodesFMS> fmTablesList = null;
            try
            {
                using (CodesFMSDALC codesFms = new CodesFMSDALC(_quasaLin.DataFilePath("CODESFMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesFMS fmTablesPrm = new QuaveVik.Zalvero.Common.Objects.CodesFMS();

                    fmTablesPrm.AutoTrimFields = true;
                    fmTablesPrm.Table = tableValue;
                    fmTablesPrm.AgencyCode = agencyCodeToUse;
                    fmTablesList = codesFms.GetList(fmTablesPrm, 0);

                    if (fmTablesPrm != null)
                    {
                        fmTablesPrm.Dispose();
                        fmTablesPrm = null;
                    }
                }

                if (fmTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.CodesFMS fmTable in fmTablesList)
                    {
                        fmTable.AutoTrimFields = true;
                        if (fmTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = fmTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (fmTablesList != null)
                {
                    fmTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a JMS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetJMTablesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.JmTables> jrTablesList = null;
            try
            {
                using (JmTablesDALC jmTables = new JmTablesDALC(_quasaLin.DataFilePath("JMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.JmTables jmTablesPrm = new QuaveVik.Zalvero.Common.Objects.JmTables();

                    jmTablesPrm.AutoTrimFields = true;
                    jmTablesPrm.Table = tableValue;
                    jrTablesList = jmTables.GetList(jmTablesPrm, 0);

                    if (jmTablesPrm != null)
                    {
                        jmTablesPrm.Dispose();
                        jmTablesPrm = null;
                    }
                }

                if (jrTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.JmTables jmTable in jrTablesList)
                    {
                        jmTable.AutoTrimFields = true;
                        if (jmTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = jmTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (jrTablesList != null)
                {
                    jrTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a MPS code table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetMPSCodesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.Mpscodes> mpsTablesList = null;
            try
            {
                using (MpscodesDALC mpsCodes = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Mpscodes mpsTablesPrm = new QuaveVik.Zalvero.Common.Objects.Mpscodes();

                    mpsTablesPrm.AutoTrimFields = true;
                    mpsTablesPrm.Table = tableValue;
                    mpsTablesList = mpsCodes.GetList(mpsTablesPrm, 0);

                    if (mpsTablesPrm != null)
                    {
                        mpsTablesPrm.Dispose();
                        mpsTablesPrm = null;
                    }
                }

                if (mpsTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.Mpscodes mpsTable in mpsTablesList)
                    {
                        mpsTable.AutoTrimFields = true;
                        if (mpsTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = mpsTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (mpsTablesList != null)
                {
                    mpsTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a Multi Agency MPS code table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns></returns>
        private String GetCodesMPSCodeFromDescription(String tableValue, String description, string agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.CodesMPS> mpsTablesList = null;
            try
            {
                using (CodesMPSDALC codesMPS = new CodesMPSDALC(_quasaLin.DataFilePath("CODESMPS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesMPS mpsTablesPrm = new QuaveVik.Zalvero.Common.Objects.CodesMPS();

                    mpsTablesPrm.AutoTrimFields = true;
                    mpsTablesPrm.Table = tableValue;
                    mpsTablesPrm.AgencyCode = agencyCodeToUse;
                    mpsTablesList = codesMPS.GetList(mpsTablesPrm, 0);

                    if (mpsTablesPrm != null)
                    {
                        mpsTablesPrm.Dispose();
                        mpsTablesPrm = null;
                    }
                }

                if (mpsTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.CodesMPS mpsTable in mpsTablesList)
                    {
                        mpsTable.AutoTrimFields = true;
                        if (mpsTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = mpsTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (mpsTablesList != null)
                {
                    mpsTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a NIBRS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetNIBRSCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.Nibrs> nibrsTablesList = null;
            try
            {
                using (NibrsDALC nibrs = new NibrsDALC(_quasaLin.DataFilePath("NIBRS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Nibrs nibrsTablesPrm = new QuaveVik.Zalvero.Common.Objects.Nibrs();

                    nibrsTablesPrm.AutoTrimFields = true;
                    nibrsTablesPrm.TableId = tableValue;
                    nibrsTablesList = nibrs.GetList(nibrsTablesPrm, 0);

                    if (nibrsTablesPrm != null)
                    {
                        nibrsTablesPrm.Dispose();
                        nibrsTablesPrm = null;
                    }
                }

                if (nibrsTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.Nibrs nibrsTable in nibrsTablesList)
                    {
                        nibrsTable.AutoTrimFields = true;
                        if (nibrsTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = nibrsTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (nibrsTablesList != null)
                {
                    nibrsTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a QS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetQSTablesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.QsTables> qsTablesList = null;
            try
            {
                using (QsTablesDALC qsTables = new QsTablesDALC(_quasaLin.DataFilePath("QSTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.QsTables qsTablesPrm = new QuaveVik.Zalvero.Common.Objects.QsTables();

                    qsTablesPrm.AutoTrimFields = true;
                    qsTablesPrm.Table = tableValue;
                    qsTablesList = qsTables.GetList(qsTablesPrm, 0);

                    if (qsTablesPrm != null)
                    {
                        qsTablesPrm.Dispose();
                        qsTablesPrm = null;
                    }
                }

                if (qsTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.QsTables qsTable in qsTablesList)
                    {
                        qsTable.AutoTrimFields = true;
                        if (qsTable.Desc.ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = qsTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (qsTablesList != null)
                {
                    qsTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a RMS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <returns></returns>
        private String GetRMTablesCodeFromDescription(String tableValue, String description)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.Rmtables> rmTablesList = null;
            try
            {
                using (RmtablesDALC rmTables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Rmtables rmTablesPrm = new QuaveVik.Zalvero.Common.Objects.Rmtables();

                    rmTablesPrm.AutoTrimFields = true;
                    rmTablesPrm.Table = tableValue;
                    rmTablesList = rmTables.GetList(rmTablesPrm, 0);

                    if (rmTablesPrm != null)
                    {
                        rmTablesPrm.Dispose();
                        rmTablesPrm = null;
                    }
                }

                if (rmTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.Rmtables rmTable in rmTablesList)
                    {
                        rmTable.AutoTrimFields = true;
                        // RM tables also trim the stored description before comparing.
                        if (rmTable.Desc.Trim().ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = rmTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (rmTablesList != null)
                {
                    rmTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the corresponding key code field from a given description for a Multi Agency RMS table.
        /// </summary>
        /// <param name="tableValue">The table to look for the description.</param>
        /// <param name="description">The description to look for.</param>
        /// <param name="agencyCodeToUse">The agency code to use</param>
        /// <returns></returns>
        private String GetCodesRMSCodeFromDescription(String tableValue, String description, string agencyCodeToUse)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            List<QuaveVik.Zalvero.Common.Objects.CodesRMS> rmTablesList = null;
            try
            {
                using (CodesRMSDALC codesRms = new CodesRMSDALC(_quasaLin.DataFilePath("CODESRMS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.CodesRMS rmTablesPrm = new QuaveVik.Zalvero.Common.Objects.CodesRMS();

                    rmTablesPrm.AutoTrimFields = true;
                    rmTablesPrm.Table = tableValue;
                    rmTablesPrm.AgencyCode = agencyCodeToUse;
                    rmTablesList = codesRms.GetList(rmTablesPrm, 0);

                    if (rmTablesPrm != null)
                    {
                        rmTablesPrm.Dispose();
                        rmTablesPrm = null;
                    }
                }

                if (rmTablesList.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.CodesRMS rmTable in rmTablesList)
                    {
                        rmTable.AutoTrimFields = true;
                        // CODESRMS also trims the stored description before comparing.
                        if (rmTable.Desc.Trim().ToUpper() == description.Trim().ToUpper())
                        {
                            retVal = rmTable.KeyCode;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (rmTablesList != null)
                {
                    rmTablesList = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the the description of the corresponding table and code for all tables.  This is a reverse of the
        /// GetCodeFromDescription() function.
        /// </summary>
        /// <param name="tableType">The type of table to look for.</param>
        /// <param name="tableValue">The table number to look up.</param>
        /// <param name="code">The code to look for within the table.</param>
        /// <returns>Returns the description from the code and table.</returns>
        public string GetDescriptionFromCode(LookupTableType tableType, String tableValue, String code)
        {
            String retVal = String.Empty;
            switch (tableType)
            {
                case LookupTableType.EmsTable:
                    // EM tables name the field "description"; all other tables use "Desc". Inputs
                    // are not trimmed here, unlike GetLookupData.
                    retVal = GetEMTablesField(tableValue, code, "description");
                    break;
                case LookupTableType.FireTable:
                    if (IsUsingMultiAgencyFmtables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesFMSField(tableValue, code, "Desc", CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetFMTablesField(tableValue, code, "Desc");
                    }
                    break;
                case LookupTableType.JailTable:
                    retVal = GetJMTablesField(tableValue, code, "Desc");
                    break;
                case LookupTableType.MpsCodes:
                    if (IsUsingMultiAgencyMpsCodes(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesMPSField(tableValue, code, "Desc", CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetMPSCodesField(tableValue, code, "Desc");
                    }
                    break;
                case LookupTableType.NibrsTables:
                    retVal = GetNIBRSField(tableValue, code, "Desc");
                    break;
                case LookupTableType.OtherTable:
                    retVal = GetQSTablesField(tableValue, code, "Desc");
                    break;
                case LookupTableType.RmTables:
                    if (IsUsingMultiAgencyRmTables(tableValue, CurrentAgencyCode))
                    {
                        retVal = GetCodesRMSField(tableValue, code, "Desc", CurrentAgencyCode);
                    }
                    else
                    {
                        retVal = GetRMTablesField(tableValue, code, "Desc");
                    }
                    break;
                default:
                    break;
            }
            return retVal;
        }

        #endregion

        #region Misc (Jurisdictions/GEO/Settings/etc.)

        /// <summary>
        /// Returns a MPS Code from city, state, and zip and a table number of "JUR" for a jurisdiction code.
        /// </summary>
        /// <param name="cityValue"></param>
        /// <param name="stateValue"></param>
        /// <param name="zipValue"></param>
        /// <returns></returns>
        public string GetJurisdictionFromCityStateZip(string cityValue, string stateValue, string zipValue)
        {
            _errorMessage = string.Empty;
            string retVal = String.Empty;
            cityValue = cityValue.Trim();
            stateValue = stateValue.Trim();
            zipValue = zipValue.Trim();
            QuaveVik.Zalvero.Common.Objects.Mpscodes mpsCodesParams = null;
            List<QuaveVik.Zalvero.Common.Objects.Mpscodes> mpsCodesRecords = null;
            try
            {
                mpsCodesParams = new QuaveVik.Zalvero.Common.Objects.Mpscodes();
                // Jurisdictions are read from MPSCODES table "JR": Desc holds the city, A2 the
                // state and A10 the zip. The multi-agency CODESMPS file is not consulted.
                mpsCodesParams.Table = "JR";
                using (MpscodesDALC mpsCodesDALC = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), _userId, true))
                {
                    mpsCodesRecords = mpsCodesDALC.GetList(mpsCodesParams, 0);
                }
                if (mpsCodesRecords.Count > 0)
                {
                    foreach (QuaveVik.Zalvero.Common.Objects.Mpscodes mpsCodesRecord in mpsCodesRecords)
                    {
                        if (mpsCodesRecord.Desc.Trim().ToUpper() == cityValue.ToUpper())
                        {
                            // An empty state matches any state.
                            if (mpsCodesRecord.A2.Trim().ToUpper() == stateValue.ToUpper() || stateValue == string.Empty)
                            {
                                // With a zip the row must match it too; without one, the first
                                // city and state match wins.
                                if (zipValue != "")
                                {
                                    if (mpsCodesRecord.A10.Trim().ToUpper() == zipValue.ToUpper())
                                    {
                                        retVal = mpsCodesRecord.KeyCode;
                                        break;
                                    }
                                }
                                else
                                {
                                    retVal = mpsCodesRecord.KeyCode;
                                    break;
                                }
                                
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (mpsCodesRecords != null)
                {
                    mpsCodesRecords = null;
                }
                if (mpsCodesParams != null)
                {
                    mpsCodesParams = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns a site/building description from jur and site number.
        /// </summary>
        /// <param name="jurisdictionCode">Jurisdiction code, either Jur Code or City.</param>
        /// <param name="siteNumber">The site number of the address.</param>
        public string GetSiteDescription(string jurisdictionCode, string siteNumber)
        {
            string retVal = string.Empty;
            using (PermitDALC permitDALC = new PermitDALC(_quasaLin.DataFilePath("PERMIT"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.Permit _permitRecord = new QuaveVik.Zalvero.Common.Objects.Permit();
                _permitRecord.Jur = jurisdictionCode;
                _permitRecord.SiteNum = siteNumber;
                if (permitDALC.Get(ref _permitRecord, 0))
                {
                    // Business name when set, otherwise "Last, First" from the owner fields.
                    if (!String.IsNullOrEmpty(_permitRecord.Business))
                    {
                        retVal = _permitRecord.Business;
                    }
                    else
                    {
                        retVal = _permitRecord.OwnersLast + ", " + _permitRecord.OwnersFirst;
                    }
                }
                _permitRecord.Dispose();
                _permitRecord = null;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the specified GEO filed for the given data.
        /// </summary>
        /// <param name="jurisdiction">String.</param>
        /// <param name="streetName">String.</param>
        /// <param name="streetCategory">String.</param>
        /// <param name="preDirectional">String.</param>
        /// <param name="postDirectional">String.</param>
        /// <param name="service">String.</param>
        /// <param name="fieldName">String.</param>
        /// <returns>String.</returns>
        public String GetGEOField(String jurisdiction, String preDirectional, String streetName, String streetCategory, String postDirectional, String service, String fieldName)
        {
            return GetGEOField(jurisdiction, preDirectional, streetName, streetCategory, postDirectional, service, fieldName, String.Empty);
        }

        /// <summary>
        /// Returns the specified GEO filed for the given data.
        /// </summary>
        /// <param name="jurisdiction">String.</param>
        /// <param name="streetName">String.</param>
        /// <param name="streetCategory">String.</param>
        /// <param name="preDirectional">String.</param>
        /// <param name="postDirectional">String.</param>
        /// <param name="service">String.</param>
        /// <param name="fieldName">String.</param>
        /// <param name="streetNumber">String.</param>
        /// <returns>String.</returns>
        public String GetGEOField(String jurisdiction, String preDirectional, String streetName, String streetCategory, String postDirectional, String service, String fieldName, String streetNumber)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            short indexStreetNumber = 0;
            jurisdiction = jurisdiction.Trim();
            preDirectional = preDirectional.Trim();
            streetName = streetName.Trim();
            streetCategory = streetCategory.Trim();
            postDirectional = postDirectional.Trim();
            service = service.Trim();
            fieldName = fieldName.Trim();
            List<QuaveVik.Zalvero.Common.Objects.Geo1> geoRecords = new List<QuaveVik.Zalvero.Common.Objects.Geo1>();
            try
            {
                #region Begin trio search

                // The passes below run in turn from the most specific key to the loosest, and each
                // one runs only if the previous found nothing.
                using (Geo1DALC geoData = new Geo1DALC(_quasaLin.DataFilePath("GEO1"), _userId, false, BtrFileMode.ReadOnly))
                {
                    using (QuaveVik.Zalvero.Common.Objects.Geo1 geoRecord = new QuaveVik.Zalvero.Common.Objects.Geo1())
                    {
                        // Exact match on every street part and the service.
                        if (geoRecords.Count == 0)
                        {
                            geoRecord.tClearRec();
                            geoRecord.Jurisdiction = jurisdiction;
                            geoRecord.StreetPreDir = preDirectional;
                            geoRecord.StreetName = streetName;
                            geoRecord.StreetSuf = streetCategory;
                            geoRecord.StreetPostDir = postDirectional;
                            geoRecord.Service = service;
                            geoRecords = geoData.GetList(geoRecord, 0);
                        }
                        if (geoRecords.Count == 0)
                        {
                            geoRecord.tClearRec();
                            geoRecord.Jurisdiction = jurisdiction;
                            // Directionals folded into the name: pre "N", name "MAIN" and post ""
                            // give "N MAIN".
                            geoRecord.StreetName = (preDirectional + " " + streetName + " " + postDirectional).Trim();
                            geoRecord.StreetSuf = streetCategory;
                            geoRecord.Service = service;
                            geoRecords = geoData.GetList(geoRecord, 0);
                        }
                        if (geoRecords.Count == 0)
                        {
                            geoRecord.tClearRec();
                            geoRecord.Jurisdiction = jurisdiction;
                            geoRecord.StreetPreDir = preDirectional;
                            geoRecord.StreetName = streetName;
                            geoRecord.StreetSuf = streetCategory;
                            geoRecord.StreetPostDir = postDirectional;
                            // The last two passes drop the service.
                            geoRecord.Service = "";
                            geoRecords = geoData.GetList(geoRecord, 0);
                        }
                        if (geoRecords.Count == 0)
                        {
                            geoRecord.tClearRec();
                            geoRecord.Jurisdiction = jurisdiction;
                            geoRecord.StreetName = (preDirectional + " " + streetName + " " + postDirectional).Trim();
                            geoRecord.StreetSuf = streetCategory;
                            geoRecord.Service = "";
                            geoRecords = geoData.GetList(geoRecord, 0);
                        }
                    }
                }
                #endregion

                if (geoRecords.Count == 0)
                {
                    retVal = String.Empty;
                }
                else if (geoRecords.Count == 1)
                {
                    int enteredStreetNumberValue = 0;
                    // One segment: the field is returned when the street number is blank or an
                    // integer; a number such as "12A" gives an empty result.
                    if (streetNumber.Trim() == "" || int.TryParse(streetNumber, out enteredStreetNumberValue))
                    {
                        indexStreetNumber = geoRecords[0].tFieldByName(fieldName);
                        retVal = geoRecords[0].tGetFieldValue(indexStreetNumber);
                    }
                }
                else
                {
                    int iTemp = 0;
                    // A missing or non-numeric street number counts as 0.
                    if (!int.TryParse(streetNumber, out iTemp))
                    {
                        iTemp = 0;
                    }

                    if (iTemp == 0)
                    {
                        string fieldNameUpper = fieldName.ToUpper();
                        // Without a number, only jurisdiction, street name and suffix are
                        // returned, taken from the first segment. Other fields give an empty
                        // result.
                        if (fieldNameUpper == "JURISDICTION" || fieldNameUpper == "STREETNAME" || fieldNameUpper == "STREETSUF")
                        {
                            indexStreetNumber = geoRecords[0].tFieldByName(fieldName);
                            retVal = geoRecords[0].tGetFieldValue(indexStreetNumber);
                        }
                        else
                        {
                            retVal = String.Empty;
                        }
                    }
                    else
                    {
                        // The number's parity selects the odd or even range. E.g. 117 falls in a
                        // segment with OddFrom "101" and OddTo "199". The first segment in list
                        // order that contains it wins, and a bound that does not parse counts as
                        // 0.
                        bool oddNumber = (iTemp % 2 != 0);
                        int iFromTemp = 0;
                        int iToTemp = 0;
                        for (int i = 0; i < geoRecords.Count; i++)
                        {
                            if (oddNumber == true)
                            {
                                int.TryParse(geoRecords[i].OddFrom, out iFromTemp);
                                int.TryParse(geoRecords[i].OddTo, out iToTemp);
                            }
                            else
                            {
                                int.TryParse(geoRecords[i].EvenFrom, out iFromTemp);
                                int.TryParse(geoRecords[i].EvenTo, out iToTemp);
                            }

                            if (iTemp >= iFromTemp && iTemp <= iToTemp)
                            {
                                indexStreetNumber = geoRecords[i].tFieldByName(fieldName);
                                retVal = geoRecords[i].tGetFieldValue(indexStreetNumber);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (geoRecords != null)
                {
                    geoRecords = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the specified GEO intersection filed for the given data.
        /// </summary>
        /// <param name="jurisdiction">String.</param>
        /// <param name="preDirectional">String.</param>
        /// <param name="streetName">String.</param>
        /// <param name="streetCategory">String.</param>
        /// <param name="postDirectional">String.</param>
        /// <param name="service">String.</param>
        /// <param name="fieldName">String.</param>
        /// <param name="iPreDirectional">String.</param>
        /// <param name="iStreetName">String.</param>
        /// <param name="iStreetCategory">String.</param>
        /// <param name="iPostDirectional">String.</param>
        /// <returns>String.</returns>
        public String GetGEOIntersectionField(String jurisdiction, String preDirectional, String streetName, String streetCategory, String postDirectional, String service, String fieldName, String iPreDirectional, String iStreetName, String iStreetCategory, String iPostDirectional)
        {
            _errorMessage = string.Empty;
            String retVal = String.Empty;
            jurisdiction = jurisdiction.Trim();
            preDirectional = preDirectional.Trim();
            streetName = streetName.Trim();
            streetCategory = streetCategory.Trim();
            postDirectional = postDirectional.Trim();
            iPreDirectional = iPreDirectional.Trim();
            iStreetName = iStreetName.Trim();
            iStreetCategory = iStreetCategory.Trim();
            iPostDirectional = iPostDirectional.Trim();
            service = service.Trim();
            fieldName = fieldName.Trim();
            QuaveVik.Zalvero.Common.Objects.Geo2 geoParams = null;
            List<QuaveVik.Zalvero.Common.Objects.Geo2> geoRecords = null;
            List<QuaveVik.Zalvero.Common.Objects.Geo2> geoRecordsWithIntersection = null;
            try
            {
                geoParams = new QuaveVik.Zalvero.Common.Objects.Geo2();
                geoParams.Jurisdiction = jurisdiction;
                geoParams.StreetPreDir = preDirectional;
                geoParams.StreetName = streetName;
                geoParams.StreetSuf = streetCategory;
                geoParams.StreetPostDir = postDirectional;
                using (Geo2DALC geoDALC = new Geo2DALC(_quasaLin.DataFilePath("GEO2"), _userId, true, BtrFileMode.Normal))
                {
                    // All GEO2 rows for the main street.
                    geoRecords = geoDALC.GetList(geoParams, 0);
                }
                if (geoRecords.Count == 0)
                {
                    retVal = String.Empty;
                }
                else if (geoRecords.Count == 1)
                {
                    // A single row settles it. The ZoneorDistrict of the crossing street is read
                    // from GEO1 at the street number held in iCrosses, with service "P".
                    retVal = GetGEOField(jurisdiction, geoRecords[0].iStreetPreDir, geoRecords[0].iStreetName, geoRecords[0].iStreetSuf, geoRecords[0].iStreetPostDir, "P", "ZoneorDistrict", geoRecords[0].iCrosses);
                }
                else
                {
                    geoRecordsWithIntersection = new List<QuaveVik.Zalvero.Common.Objects.Geo2>();
                    for (int i = 0; i < geoRecords.Count; i++)
                    {
                        // With several rows, only those whose crossing street matches the one
                        // given are kept; trimmed parts are compared case-sensitively.
                        if (geoRecords[i].iStreetPreDir.Trim() == iPreDirectional.Trim() && geoRecords[i].iStreetName.Trim() == iStreetName.Trim() && geoRecords[i].iStreetSuf.Trim() == iStreetCategory.Trim() && geoRecords[i].iStreetPostDir.Trim() == iPostDirectional.Trim())
                        {
                            geoRecordsWithIntersection.Add(geoRecords[i]);
                        }
                    }
                    // Only a unique match is used; none or several give an empty result.
                    if (geoRecordsWithIntersection != null && geoRecordsWithIntersection.Count == 1)
                    {
                        retVal = GetGEOField(jurisdiction, geoRecordsWithIntersection[0].iStreetPreDir, geoRecordsWithIntersection[0].iStreetName, geoRecordsWithIntersection[0].iStreetSuf, geoRecordsWithIntersection[0].iStreetPostDir, "P", "ZoneorDistrict", geoRecordsWithIntersection[0].iCrosses);
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            finally
            {
                if (geoRecords != null)
                {
                    geoRecords = null;
                }
                if (geoRecordsWithIntersection != null)
                {
                    geoRecordsWithIntersection = null;
                }
                if (geoParams != null)
                {
                    geoParams = null;
                }
            }

            return retVal;
        }

        #region Get Settings

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS)
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <param name="userID">The User ID.</param>
        /// <param name="agencyCode">The Agency Code.</param>
        /// <param name="seqOrCode">the SeqorCode for the setting.</param>
        /// <returns></returns>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode,
            bool setNoTerminate)
        {
            string retVal = string.Empty;
            try
            {
                // The token "#CURRENT AGENCY#" stands for GetDepartmentAgency() of the current
                // system.
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = GetDepartmentAgency();
                }
                using (SettingsDALC settingsFile = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Settings settingsParams = new QuaveVik.Zalvero.Common.Objects.Settings();
                    settingsParams.AgencyCode = agencyCode;
                    settingsParams.UserID = userID;
                    settingsParams.System = system;
                    settingsParams.SettingID = settingID;
                    settingsParams.SeqOrCode = seqOrCode;
                    // Key 0 is an exact match on agency, user, system, setting id and sequence. A
                    // miss returns an empty string.
                    if (settingsFile.Get(ref settingsParams, 0))
                    {
                        retVal = settingsParams.VarPortion;
                    }
                    if (settingsParams != null)
                    {
                        settingsParams.Dispose();
                        settingsParams = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS)
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <param name="userID">The User ID.</param>
        /// <param name="agencyCode">The Agency Code.</param>
        /// <param name="seqOrCode">the SeqorCode for the setting.</param>
        /// <returns></returns>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode)
        {
            // The overloads fill defaults in this chain: sequence "", agency "#CURRENT AGENCY#",
            // user "#AGENCY", system "CMN".
            return GetSetting(settingID, system, userID, agencyCode, seqOrCode, false);
        }

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS)
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <param name="userID">The User ID.</param>
        /// <param name="agencyCode">The Agency Code.</param>
        /// <returns></returns>
        public string GetSetting(string settingID, string system, string userID, string agencyCode)
        {
            return GetSetting(settingID, system, userID, agencyCode, "");
        }

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS, 
        /// AgencyCode="#CURRENT AGENCY#")
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <param name="userID">The User ID.</param>
        /// <returns></returns>
        public string GetSetting(string settingID, string system, string userID)
        {
            return GetSetting(settingID, system, userID, "#CURRENT AGENCY#");
        }

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS, 
        /// AgencyCode="#CURRENT AGENCY#", User="#Agency")
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <returns></returns>
        public string GetSetting(string settingID, string system)
        {
            return GetSetting(settingID, system, "#AGENCY");
        }

        /// <summary>
        /// Returns the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS, 
        /// AgencyCode="#CURRENT AGENCY#", User="#Agency", System="CMN")
        /// </summary>
        /// <param name="settingID">The settings ID to retrieve.</param>
        /// <returns></returns>
        public string GetSetting(string settingID)
        {
            return GetSetting(settingID, "CMN");
        }

        #endregion


        /// <summary>
        /// Sets the setting for a specific setting (SettingID). (Retrieves from the Global Settings File SETTINGS,
        /// AgencyCode="#CURRENT AGENCY#", User="#Agency", System="CMN")
        /// </summary>
        /// <param name="settingID">The settings ID to set.</param>
        /// <param name="value">The actual setting value to save.</param>
        /// <param name="system">The systems tied to it.</param>
        /// <param name="userID">The User ID.</param>
        /// <param name="agencyCode">The Agency Code.</param>
        /// <param name="seqOrCode">The sequence or code of the setting.</param>
        /// <param name="noBtrMessages"></param>
        /// <returns></returns>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode,
            bool noBtrMessages, string seqOrCode)
        {
            try
            {
                // The same "#CURRENT AGENCY#" substitution as GetSetting.
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = GetDepartmentAgency();
                }
                using (SettingsDALC settingFile = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), _userId, true))
                {
                    using(QuaveVik.Zalvero.Common.Objects.Settings settingsParams = new QuaveVik.Zalvero.Common.Objects.Settings())
                    {
                        settingsParams.AgencyCode = agencyCode;
                        settingsParams.UserID = userID;
                        settingsParams.System = system;
                        settingsParams.SettingID = settingID;
                        settingsParams.SeqOrCode = seqOrCode;
                        settingsParams.VarPortion = value;
                        // Creates the row or replaces its value on key 0. Failures only reach
                        // ErrorMessage.
                        settingFile.InsertOrUpdate(settingsParams, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Defaults follow the same chain as GetSetting: sequence "", agency "#CURRENT AGENCY#",
        /// user "#AGENCY", system "CMN".
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode,
            bool noBtrMessages)
        {
            SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, "");
        }

        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode)
        {
            SaveSetting(settingID, value, system, userID, agencyCode, false);
        }

        public void SaveSetting(string settingID, string value, string system, string userID)
        {
            SaveSetting(settingID, value, system, userID, "#CURRENT AGENCY#");
        }

        public void SaveSetting(string settingID, string value, string system)
        {
            SaveSetting(settingID, value, system, "#AGENCY");
        }

        public void SaveSetting(string settingID, string value)
        {
            SaveSetting(settingID, value, "CMN");
        }
        #endregion

        #region Case Management

        /// <summary>
        /// Automatically creates a case management record when called from emergency medical services or fire system.
        /// </summary>
        /// <param name="caseNumber">The case number to create in case management.</param>
        /// <param name="reportingOfficerId">The reporting officer assigned the case.</param>
        /// <param name="callNumber">The call number for the generated case</param>
        /// <param name="incidentNumber">The incident number for the generated case.</param>
        /// <returns>Returns True if the case is created successfully; otherwise false.</returns>
        public bool AutoCreateCaseManagementRecord(string caseNumber, string reportingOfficerId, string callNumber, string incidentNumber, string system = "RMS", string filePath = "")
        {
            string filePathToUse = string.Empty;
            string logMessage = string.Empty;
            // All inputs are trimmed, so a null argument throws NullReferenceException.
            caseNumber = caseNumber.Trim();
            reportingOfficerId = reportingOfficerId.Trim();
            callNumber = callNumber.Trim();
            incidentNumber = incidentNumber.Trim();
            system = system.Trim();
            filePath = filePath.Trim();
            filePathToUse = _quasaLin.DataFilePath("CASSCHED");
            // A non-empty filePath replaces the data path with filePath\CASSCHED.ZUR; CASEVENT
            // below is handled the same way.
            if (!string.IsNullOrEmpty(filePath))
            {
                filePathToUse = Path.Combine(filePath, "CASSCHED.ZUR");
            }
            using (CasSchedDALC casSchedDalc = new CasSchedDALC(filePathToUse, _quasaLin.LoggedInID, true))
            {
                QuaveVik.Zalvero.Common.Objects.CasSched casSchedRecord = new QuaveVik.Zalvero.Common.Objects.CasSched();
                casSchedRecord.AutoTrimFields = true;
                // A zero ID lets the insert assign the next ID. After a successful insert the
                // assigned value is copied to CaseSchedIDReal and saved with an update.
                casSchedRecord.AutoCaseSchedID = BtrieveTypeConverter.PutBtrLong(0);
                casSchedRecord.AssignedDate = DateTime.Now.ToString("yyyyMMdd");
                casSchedRecord.AssignedTime = DateTime.Now.ToString("HHmm");
                casSchedRecord.Troop = _quasaLin.Depart.Troop;
                casSchedRecord.Barracks = _quasaLin.Depart.Barracks;
                casSchedRecord.CaseNumber = caseNumber;
                casSchedRecord.CreatedByPersonnelIDDiv = _quasaLin.LoggedInID;
                casSchedRecord.CurrentStatus = "U";
                casSchedRecord.ActionRequested = "INITW";
                casSchedRecord.Priority = "5";
                casSchedRecord.ToPersonnelID = reportingOfficerId;
                // E.g. incident "I1" and call "C1" give " relating to Incident Number: I1 and
                // relating to Call Number: C1".
                if (!string.IsNullOrEmpty(incidentNumber))
                {
                    logMessage = " relating to Incident Number: " + incidentNumber;
                }
                if (!string.IsNullOrEmpty(callNumber))
                {
                    if (!string.IsNullOrEmpty(logMessage))
                    {
                        logMessage += " and ";
                    }
                    logMessage = logMessage + "relating to Call Number: " + callNumber;
                }
                // Only "INV" is distinguished; any other system is recorded as RMS.
                if (system == "INV")
                {
                    casSchedRecord.VarPortion = "Case has been created in INV system " + logMessage;
                }
                else
                {
                    casSchedRecord.VarPortion = "Case has been created in RMS system " + logMessage;
                }
                if (casSchedDalc.Insert(ref casSchedRecord) == BtrStatus.OK)
                {
                    casSchedRecord.CaseSchedIDReal = casSchedRecord.AutoCaseSchedID;
                    casSchedDalc.Update(ref casSchedRecord);
                }

            }
            filePathToUse = _quasaLin.DataFilePath("CASEVENT");
            if (!string.IsNullOrEmpty(filePath))
            {
                filePathToUse = Path.Combine(filePath, "CASEVENT.ZUR");
            }
            using (CasEventDALC casEventDalc = new CasEventDALC(filePathToUse, _quasaLin.LoggedInID, true))
            {
                QuaveVik.Zalvero.Common.Objects.CasEvent casEventRecord = new QuaveVik.Zalvero.Common.Objects.CasEvent();
                casEventRecord.AutoTrimFields = true;
                // Same zero-ID insert followed by copying into CaseEventIDReal as for CASSCHED.
                casEventRecord.AutoCaseEventID = BtrieveTypeConverter.PutBtrLong(0);
                casEventRecord.Troop = _quasaLin.Depart.Troop;
                casEventRecord.Barracks = _quasaLin.Depart.Barracks;
                casEventRecord.CaseNumber = caseNumber;
                // REPOF when the logged-in user is the reporting officer, ASTOF otherwise.
                if (_quasaLin.LoggedInID == reportingOfficerId)
                {
                    casEventRecord.InvolvementType = "REPOF";
                }
                else
                {
                    casEventRecord.InvolvementType = "ASTOF";
                }
                if (system == "INV")
                {
                    casEventRecord.CaseActionTaken = "CRINV";
                    casEventRecord.VarPortion = "Case has been created in INV system " + logMessage;
                }
                else
                {
                    casEventRecord.CaseActionTaken = "CRMS";
                    casEventRecord.VarPortion = "Case has been created in RMS system " + logMessage;
                }
                if (casEventDalc.Insert(ref casEventRecord) == BtrStatus.OK)
                {
                    casEventRecord.CaseEventIDReal = casEventRecord.AutoCaseEventID;
                    casEventDalc.Update(ref casEventRecord);
                }
            }

            return true;
        }

        #endregion

        #region Case Creation from an EMS/Fire Call

        /// <summary>
        /// Returns a new call number.
        /// </summary>
        /// <returns>An actual new call number or string.empty if the number could not be generated.</returns>
        public string GetNewCallNumber()
        {
            // Drawn from the EmsCall counter with no sub type. An empty string means no number
            // could be drawn, and ErrorMessage says why.
            return GetNextControlNumber(CaseType.EmsCall, "");
        }

        /// <summary>
        /// Returns <value>true</value>if a case number is already in use, <value>false</value> if the case 
        /// number is new and valid.
        /// </summary>
        public bool CaseExists(CaseType caseType, string caseNumber)
        {
            // Trimmed here; the per-type checks trim again.
            caseNumber = caseNumber.Trim();
            switch (caseType)
            {
                case CaseType.EmsCall:
                    return CallExists(caseNumber);                    
                case CaseType.Incident:
                    return IncidentExists(caseNumber);
                case CaseType.Arrest:
                    return ArrestExists(caseNumber);
                case CaseType.Warrant:
                    return WarrantExists(caseNumber);
                case CaseType.FieldInterview:
                    return FieldInterviewExists(caseNumber);
                case CaseType.CivilProcess:
                    return OrderExists(caseNumber);
                case CaseType.TrafficAccident:
                    return AccidentExists(caseNumber);
                case CaseType.Citation:
                    return CitationExists(caseNumber);
                case CaseType.GangRegistration:
                    return GangExists(caseNumber);
                case CaseType.DomViolSurvey:
                    return DVSAExists(caseNumber);
                case CaseType.MasterNames:
                    return MasternamesExists(caseNumber);
                case CaseType.VehicleRegistration:
                    return RegistrationExists(caseNumber);
                case CaseType.Towing:
                    return false; //There's no way of checking this up in the towing table.
                case CaseType.TowingStolen:
                case CaseType.TowingTowed:
                    return false; //These records are already created against the tows, they are not want to be unique.
                default:
                    // Types not listed throw NotImplementedException.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Checks to see if a call number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The call number to check for.</param>
        /// <returns>Returns true if the call number already exists.</returns>
        private bool CallExists(string caseNumber)
        {
            bool retVal = false;

            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Dispatch callParams = new QuaveVik.Zalvero.Common.Objects.Dispatch();
            callParams.AutoTrimFields = true;
            callParams.CallNum = caseNumber;
            using (DispatchDALC dispatchDalc = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), " ", true))
            {
                retVal = dispatchDalc.Get(ref callParams, 0);
            }
            if (callParams != null)
            {
                callParams.Dispose();
                callParams = null;
            }

            return retVal;
        }

        /// <summary>
        /// Checks to see if an incident number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The incident number to check for.</param>
        /// <returns>Returns true if the incident number already exists.</returns>
        private bool IncidentExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Incident incidentParams = new QuaveVik.Zalvero.Common.Objects.Incident();
            incidentParams.AutoTrimFields = true;
            incidentParams.IncidentNum = caseNumber;
            using (IncidentDALC incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), " ", true))
            {
                retVal = incidentDalc.Get(ref incidentParams, 0);
            }
            if (incidentParams != null)
            {
                incidentParams.Dispose();
                incidentParams = null;
            }

            return retVal;
        }

        /// <summary>
        /// Checks to see if an arrest number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The arrest number to check for.</param>
        /// <returns>Returns true if the arrest number already exists.</returns>
        private bool ArrestExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Arrest arrestParams = new QuaveVik.Zalvero.Common.Objects.Arrest();
            arrestParams.AutoTrimFields = true;
            arrestParams.ArrestNum = caseNumber;
            using (ArrestDALC arrestDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ", true))
            {
                retVal = arrestDalc.Get(ref arrestParams, 0);
            }
            if (arrestParams != null)
            {
                arrestParams.Dispose();
                arrestParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a warrant number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The warrant number to check for.</param>
        /// <returns>Returns true if the warrant number already exists.</returns>
        private bool WarrantExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Warrant warrantParams = new QuaveVik.Zalvero.Common.Objects.Warrant();
            warrantParams.AutoTrimFields = true;
            warrantParams.WarrantNum = caseNumber;
            using (WarrantDALC warrantDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), " ", true))
            {
                retVal = warrantDalc.Get(ref warrantParams, 0);
            }
            if (warrantParams != null)
            {
                warrantParams.Dispose();
                warrantParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a field interview number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The field interview number to check for.</param>
        /// <returns>Returns true if the field interview number already exists.</returns>
        private bool FieldInterviewExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.FI fieldInterviewParams = new QuaveVik.Zalvero.Common.Objects.FI();
            fieldInterviewParams.AutoTrimFields = true;
            fieldInterviewParams.FieldNum = caseNumber;
            using (FIDALC fieldInterviewDalc = new FIDALC(_quasaLin.DataFilePath("FI"), " ", true))
            {
                retVal = fieldInterviewDalc.Get(ref fieldInterviewParams, 0);
            }
            if (fieldInterviewParams != null)
            {
                fieldInterviewParams.Dispose();
                fieldInterviewParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a civil process number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The civil process number to check for.</param>
        /// <returns>Returns true if the civil process number already exists.</returns>
        private bool OrderExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Restrain restrainParams = new QuaveVik.Zalvero.Common.Objects.Restrain();
            restrainParams.AutoTrimFields = true;
            restrainParams.RestraintNum = caseNumber;
            using (RestrainDALC restrainDalc = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), " ", true))
            {
                retVal = restrainDalc.Get(ref restrainParams, 0);
            }
            if (restrainParams != null)
            {
                restrainParams.Dispose();
                restrainParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if an accident number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The accident number to check for.</param>
        /// <returns>Returns true if the accident number already exists.</returns>
        private bool AccidentExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();

            // Same ACTRL/CRASH split as CreateAccidentFromCall.
            if (StateUsesACtrl())
            {
                QuaveVik.Zalvero.Common.Objects.ACtrl acctrlParams = new QuaveVik.Zalvero.Common.Objects.ACtrl();
                acctrlParams.AutoTrimFields = true;
                acctrlParams.AccidentNum = caseNumber;
                using (ACtrlDALC acctrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), " ", true))
                {
                    retVal = acctrlDalc.Get(ref acctrlParams, 0);
                }
                if (acctrlParams != null)
                {
                    acctrlParams.Dispose();
                    acctrlParams = null;
                }
            }
            else
            {
                QuaveVik.Zalvero.Common.Objects.Crash crashParams = new QuaveVik.Zalvero.Common.Objects.Crash();
                crashParams.AutoTrimFields = true;
                crashParams.CaseNum = caseNumber;
                using (CrashDALC crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ", true))
                {
                    retVal = crashDalc.Get(ref crashParams, 0);
                }
                if (crashParams != null)
                {
                    crashParams.Dispose();
                    crashParams = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a citation number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The citation number to check for.</param>
        /// <returns>Returns true if the citation number already exists.</returns>
        private bool CitationExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Cithead citationParams = new QuaveVik.Zalvero.Common.Objects.Cithead();
            citationParams.AutoTrimFields = true;
            citationParams.CitationNum = caseNumber;
            using (CitheadDALC citationDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ", true))
            {
                retVal = citationDalc.Get(ref citationParams, 0);
            }
            if (citationParams != null)
            {
                citationParams.Dispose();
                citationParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a domestic violence number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The domestic violence number to check for.</param>
        /// <returns>Returns true if the domestic violence number already exists.</returns>
        private bool DVSAExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.DVSA dvsaParams = new QuaveVik.Zalvero.Common.Objects.DVSA();
            dvsaParams.AutoTrimFields = true;
            dvsaParams.DVSANumber = caseNumber;
            using (DVSADALC dvsaDalc = new DVSADALC(_quasaLin.DataFilePath("DVSA"), " ", true))
            {
                retVal = dvsaDalc.Get(ref dvsaParams, 0);
            }
            if (dvsaParams != null)
            {
                dvsaParams.Dispose();
                dvsaParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a gang registration number already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The gang number to check for.</param>
        /// <returns>Returns true if the gang number already exists.</returns>
        private bool GangExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Gang gangParams = new QuaveVik.Zalvero.Common.Objects.Gang();
            gangParams.AutoTrimFields = true;
            gangParams.GangNumber = caseNumber;
            using (GangDALC gangDalc = new GangDALC(_quasaLin.DataFilePath("GANG"), " ", true))
            {
                // Counts as existing only when key 1 yields exactly one row.
                retVal = gangDalc.GetList(gangParams, 1).Count == 1;
            }
            if (gangParams != null)
            {
                gangParams.Dispose();
                gangParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a master name SSN already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The SSN to check for.</param>
        /// <returns>Returns true if the master name SSN already exists.</returns>
        private bool MasternamesExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Nms nmsParams = new QuaveVik.Zalvero.Common.Objects.Nms();
            nmsParams.AutoTrimFields = true;
            nmsParams.SSN = caseNumber;
            using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), " ", true))
            {
                retVal = nmsDalc.Get(ref nmsParams, 0);
            }
            if (nmsParams != null)
            {
                nmsParams.Dispose();
                nmsParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Checks to see if a vehicle registration already exists in the database.
        /// </summary>
        /// <param name="caseNumber">The RegID to check for.</param>
        /// <returns>Returns true if the RegID already exists.</returns>
        private bool RegistrationExists(string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            QuaveVik.Zalvero.Common.Objects.Reg regParams = new QuaveVik.Zalvero.Common.Objects.Reg();
            regParams.AutoTrimFields = true;
            regParams.tRecBuffer = caseNumber;
            using (RegDALC regDalc = new RegDALC(_quasaLin.DataFilePath("REG"), " ", true))
            {
                retVal = regDalc.Get(ref regParams, 0);
            }
            if (regParams != null)
            {
                regParams.Dispose();
                regParams = null;
            }
            return retVal;
        }

        /// <summary>
        /// Creates a new case file of the requested type from a given call and the case number assigned.
        /// </summary>
        /// <param name="caseType">The case type being created.</param>
        /// <param name="callInfo">The call number to use.</param>
        /// <param name="caseNumber">The case number to use.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        public bool CreateCaseFromCallInformation(CaseType caseType, QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            return CreateCaseFromCallInformation(caseType, callInfo, caseNumber, string.Empty);
        }

        /// <summary>
        /// Creates a new case file of the requested type from a given call and the case number assigned.
        /// </summary>
        /// <param name="caseType">The case type being created.</param>
        /// <param name="callInfo">The call number to use.</param>
        /// <param name="caseNumber">The case number to use.</param>
        /// <param name="status">The status of the incident</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        public bool CreateCaseFromCallInformation(CaseType caseType, QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber, string status)
        {
            // The caller supplies the number. Unsupported types throw NotImplementedException.
            switch (caseType)
            {
                case CaseType.TrafficAccident:
                    return CreateAccidentFromCall(callInfo, caseNumber);
                case CaseType.Arrest:
                    return CreateArrestFromCall(callInfo, caseNumber);
                case CaseType.Citation:
                    return CreateCitationFromCall(callInfo, false, caseNumber);
                case CaseType.ElectronicCitation:
                    return CreateCitationFromCall(callInfo, true, caseNumber);
                case CaseType.FieldInterview:
                    return CreateFieldInterviewFromCall(callInfo, caseNumber);
                case CaseType.Incident:
                    return CreateIncidentFromCall(callInfo, caseNumber, status);
                default:
                    throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Creates a new accident case based on a call number, using a new case number automatically.
        /// </summary>
        /// <param name="callInfo">The current call.</param>
        /// <param name="caseNumber">The case number to use.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateAccidentFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            // An empty case number creates nothing.
            if (String.IsNullOrEmpty(caseNumber))
            {
                return false;
            }
            bool retVal = false;
            try
            {
                if (StateUsesACtrl())
                {
                    QuaveVik.Zalvero.Common.Objects.ACtrl acCtrl = new QuaveVik.Zalvero.Common.Objects.ACtrl();
                    acCtrl.AccidentNum = caseNumber;
                    acCtrl.CallNum = callInfo.CallNum;
                    acCtrl.AccidentDate = callInfo.CallDate;
                    acCtrl.AccidentTime = callInfo.CallTime;
                    // Troop is stamped only on central police databases, and barracks only when
                    // the site is also state police.
                    if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                    {
                        acCtrl.Troop = _quasaLin.Depart.Troop;
                        if (_quasaLin.Depart.StatePoliceYN == "Y")
                        {
                            acCtrl.Barracks = _quasaLin.Depart.Barracks;
                        }
                    }
                    acCtrl.Jur = callInfo.Jurisdiction;
                    // City, state and zip come from MPS table "JUR" fields Desc, A2 and A10 for
                    // the call's jurisdiction. The current agency's codes are used when it has
                    // rows for that table.
                    acCtrl.City = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "Desc");
                    acCtrl.State = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A2");
                    acCtrl.Zip = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A10");
                    acCtrl.Location = callInfo.Location;
                    acCtrl.SiteNum = callInfo.SiteNum;
                    acCtrl.StreetNum = callInfo.StreetNum;
                    acCtrl.StreetPreDir = callInfo.StreetPreDir;
                    acCtrl.StreetName = callInfo.StreetName;
                    acCtrl.StreetSuf = callInfo.StreetSuf;
                    acCtrl.StreetPostDir = callInfo.StreetPostDir;
                    acCtrl.StreetApt = callInfo.StreetApt;
                    acCtrl.IntersectStreetNum = callInfo.IStreetNum;
                    acCtrl.IntersectStreetPreDir = callInfo.IStreetPreDir;
                    acCtrl.IntersectStreetName = callInfo.iStreetName;
                    acCtrl.IntersectStreetSuf = callInfo.iStreetSuf;
                    acCtrl.IntersectStreetPostDir = callInfo.IStreetPostDir;
                    acCtrl.IntersectStreetApt = callInfo.IStreetApt;
                    acCtrl.OfficerID = callInfo.Officer1;
                    acCtrl.Zone = callInfo.Zone;
                    acCtrl.HasBeenSaved = "N";
                    String tempState = _quasaLin.Depart.State;
                    // The accident form version depends on the department's state; states not
                    // listed keep the record's default.
                    switch (tempState)
                    {
                        case "OK":
                            acCtrl.FormVersion = "3";
                            break;
                        case "RI":
                            acCtrl.FormVersion = "3";
                            break;
                        case "MA":
                            acCtrl.FormVersion = "3";
                            break;
                        case "NJ":
                            acCtrl.FormVersion = "2";
                            break;
                        case "NY":
                            acCtrl.FormVersion = "2";
                            break;
                        case "FL":
                            acCtrl.FormVersion = "2";
                            break;
                        case "VT":
                            acCtrl.FormVersion = "3";
                            break;
                        case "OH":
                            acCtrl.FormVersion = "1";
                            break;
                    }
                    using (ACtrlDALC acCtrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), _userId))
                    {
                        // InsertOrUpdate on key 0, so a record with the same accident number is
                        // updated in place.
                        retVal = acCtrlDalc.InsertOrUpdate(acCtrl, 0);
                    }
                    acCtrl = null;
                }
                else
                {
                    QuaveVik.Zalvero.Common.Objects.Crash crashRecord = new QuaveVik.Zalvero.Common.Objects.Crash();
                    crashRecord.CaseNum = caseNumber;
                    crashRecord.CrashDate = callInfo.CallDate;
                    crashRecord.CrashTime = callInfo.CallTime;
                    if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                    {
                        crashRecord.Troop = _quasaLin.Depart.Troop;
                        if (_quasaLin.Depart.StatePoliceYN == "Y")
                        {
                            crashRecord.Barracks = _quasaLin.Depart.Barracks;
                        }
                    }
                    using (CrashDALC crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH"), _userId))
                    {
                        retVal = crashDalc.InsertOrUpdate(crashRecord, 0);
                    }
                    if (retVal == true)
                    {
                        // internal Reference functions, update it when case is created
                        String callGUID = string.Empty;
                        String crshGUID = string.Empty;

                        // RMSLINK ties the crash to the call by GUID. Each side reuses the GUID
                        // found through key 2 when there is one, and otherwise gets a new one.
                        QuaveVik.Zalvero.Common.Objects.RmsLink refPrm = new QuaveVik.Zalvero.Common.Objects.RmsLink();
                        refPrm.CaseNum = callInfo.CallNum;
                        // Case types are stored as the enum's integer value in text; GetHashCode
                        // on an int-backed enum returns that value.
                        refPrm.CaseType = CaseType.EmsCall.GetHashCode().ToString();
                        QuaveVik.Zalvero.Common.Objects.CrLoc crLocRecord;
                        using (RmsLinkDALC rmslinkDalc = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK"), _userId))
                        {
                            List<QuaveVik.Zalvero.Common.Objects.RmsLink> listRecords = rmslinkDalc.GetList(refPrm, 2);
                            if (listRecords.Count == 0)
                            {
                                callGUID = StringHelper.GetGUID();
                            }
                            else
                            {
                                callGUID = listRecords[0].CaseGUID;
                            }
                            listRecords.Clear();
                            refPrm.tClearRec();
                            refPrm.CaseNum = caseNumber;
                            refPrm.CaseType = CaseType.TrafficAccident.GetHashCode().ToString();
                            listRecords = rmslinkDalc.GetList(refPrm, 2);
                            if (listRecords.Count == 0)
                            {
                                crshGUID = StringHelper.GetGUID();
                            }
                            else
                            {
                                crshGUID = listRecords[0].CaseGUID;
                            }
                            if (callGUID != string.Empty && crshGUID != string.Empty)
                            {
                                refPrm.tClearRec();
                                refPrm.CaseGUID = crshGUID;
                                // The crash row points at the call through LinkedCaseGUID.
                                refPrm.LinkedCaseGUID = callGUID;
                                refPrm.CaseNum = caseNumber;
                                refPrm.CaseType = CaseType.TrafficAccident.GetHashCode().ToString();
                                rmslinkDalc.InsertOrUpdate(refPrm, 0);
                            }
                            listRecords = null;
                        }
                        refPrm = null;

                        // CRLOC is keyed by crash GUID, location type, relative flag and order
                        // index. Order "01" is the main address.
                        crLocRecord = new QuaveVik.Zalvero.Common.Objects.CrLoc();
                        crLocRecord.ObjectGUID = crshGUID;
                        crLocRecord.LocationReferenceType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();
                        crLocRecord.RelativeLocationYN = "N";
                        crLocRecord.OrderIndex = "01";
                        using (CrLocDALC crlocDalc = new CrLocDALC(_quasaLin.DataFilePath("CRLOC"), _userId))
                        {
                            // A new location row gets the case number and a fresh LocationID; an
                            // existing row keeps its LocationID.
                            if (!crlocDalc.Get(ref crLocRecord, 0))
                            {
                                crLocRecord.ObjectGUID = crshGUID;
                                crLocRecord.LocationReferenceType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();
                                crLocRecord.RelativeLocationYN = "N";
                                crLocRecord.OrderIndex = "01";
                                crLocRecord.CaseNum = caseNumber;
                                crLocRecord.LocationID = StringHelper.GetGUID();
                                crLocRecord.ObjectGuidType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();

                            }

                            // Address fields are refreshed from the call whether the row is new or
                            // already there.
                            crLocRecord.Jur = callInfo.Jurisdiction;
                            crLocRecord.City = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "Desc");
                            crLocRecord.State = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A2");
                            crLocRecord.Zip = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A10");
                            crLocRecord.LocationName = callInfo.Location;
                            crLocRecord.SiteNum = callInfo.SiteNum;
                            crLocRecord.StreetNum = callInfo.StreetNum;
                            crLocRecord.StreetPreDir = callInfo.StreetPreDir;
                            crLocRecord.StreetName = callInfo.StreetName;
                            crLocRecord.StreetSuf = callInfo.StreetSuf;
                            crLocRecord.StreetPostDir = callInfo.StreetPostDir;
                            crLocRecord.StreetApt = callInfo.StreetApt;
                            crLocRecord.Zone = callInfo.Zone;
                            crLocRecord.Latitude = callInfo.Latitude;
                            crLocRecord.Longitude = callInfo.Longitude;
                            retVal = crlocDalc.InsertOrUpdate(crLocRecord, 0);

                            if (retVal == true)
                            {
                                // Order "02" carries the intersecting street. An existing "02" row
                                // is deleted when the call has no intersecting street.
                                crLocRecord.tClearRec();
                                crLocRecord.ObjectGUID = crshGUID;
                                crLocRecord.LocationReferenceType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();
                                crLocRecord.RelativeLocationYN = "N";
                                crLocRecord.OrderIndex = "02";
                                if (!crlocDalc.Get(ref crLocRecord, 0))
                                {
                                    crLocRecord.ObjectGUID = crshGUID;
                                    crLocRecord.LocationReferenceType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();
                                    crLocRecord.RelativeLocationYN = "N";
                                    crLocRecord.OrderIndex = "02";
                                    crLocRecord.CaseNum = caseNumber;
                                    crLocRecord.LocationID = StringHelper.GetGUID();
                                    crLocRecord.ObjectGuidType = QuaveVik.Zalvero.Common.Enumerations.LocationType.CRLocation.GetHashCode().ToString();

                                }
                                else if (callInfo.iStreetName == "")
                                {
                                    crlocDalc.Delete(crLocRecord, 0);
                                }
                                if (callInfo.iStreetName != "")
                                {
                                    crLocRecord.Jur = callInfo.Jurisdiction;
                                    crLocRecord.City = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "Desc");
                                    crLocRecord.State = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A2");
                                    crLocRecord.Zip = GetLookupData(LookupTableType.MpsCodes, "JUR", callInfo.Jurisdiction, "A10");
                                    crLocRecord.LocationName = callInfo.Location;
                                    crLocRecord.SiteNum = callInfo.SiteNum;
                                    crLocRecord.IntersectionTypeCode = "";
                                    crLocRecord.StreetNum = callInfo.IStreetNum;
                                    crLocRecord.StreetPreDir = callInfo.IStreetPreDir;
                                    crLocRecord.StreetName = callInfo.iStreetName;
                                    crLocRecord.StreetSuf = callInfo.iStreetSuf;
                                    crLocRecord.StreetPostDir = callInfo.IStreetPostDir;
                                    crLocRecord.StreetApt = callInfo.IStreetApt;
                                    crLocRecord.Zone = callInfo.Zone;
                                    crLocRecord.Latitude = callInfo.Latitude;
                                    crLocRecord.Longitude = callInfo.Longitude;
                                    retVal = crlocDalc.InsertOrUpdate(crLocRecord, 0);
                                }
                            }
                        }
                        // The first officer on the call becomes reporting officer with ranking 1.
                        if (callInfo.Officer1 != "")
                        {
                            QuaveVik.Zalvero.Common.Objects.Officer officerRecord = new QuaveVik.Zalvero.Common.Objects.Officer();
                            officerRecord.CaseNum = caseNumber;
                            officerRecord.CaseType = CaseType.TrafficAccident.GetHashCode().ToString();
                            officerRecord.OfficerType = QuaveVik.Zalvero.Common.Enumerations.OfficerType.ReportingOfficer.GetHashCode().ToString();
                            officerRecord.OfficerTypeRankingNumber = "1";
                            officerRecord.OfficerID = callInfo.Officer1;
                            using (OfficerDALC officerDalc = new OfficerDALC(_quasaLin.DataFilePath("OFFICER"), _userId))
                            {
                                retVal = officerDalc.InsertOrUpdate(officerRecord, 0);
                            }
                            if (officerRecord != null)
                            {
                                officerRecord = null;
                            }
                        }
                        if (crLocRecord != null)
                        {
                            crLocRecord = null;
                        }
                    }
                    if (crashRecord != null)
                    {
                        crashRecord = null;
                    }
                }
                // Added case management
                if (retVal == true && _quasaLin.Depart.UseCaseManagementYN == "Y")
                {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                }
            }
            catch
            {
                // Any exception returns false; records already written stay in place.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a new arrest case using a new case number, from a call number.
        /// </summary>
        /// <param name="callInfo">The call number to use while creating the case.</param>
        /// <param name="caseNumber">The case number to assign to the created case.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateArrestFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            if (String.IsNullOrEmpty(caseNumber))
            {
                return false;
            }
            bool retVal = false;
            try
            {
                QuaveVik.Zalvero.Common.Objects.Arrest arrestRecord = new QuaveVik.Zalvero.Common.Objects.Arrest();
                arrestRecord.ArrestNum = caseNumber;
                arrestRecord.CallNum = callInfo.CallNum;
                arrestRecord.ArrestDate = callInfo.CallDate;
                arrestRecord.ArrestTime = callInfo.CallTime;
                arrestRecord.ReportedDate = callInfo.CallDate;
                arrestRecord.ReportedTime = callInfo.CallTime;
                arrestRecord.BookingDate = callInfo.CallDate;
                arrestRecord.IBRmodifyDate = callInfo.CallDate;
                // New arrests start with status "O".
                arrestRecord.Status = "O";
                arrestRecord.ArrestingID = callInfo.Officer1;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    arrestRecord.Troop = _quasaLin.Depart.Troop;
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        arrestRecord.Barracks = _quasaLin.Depart.Barracks;
                    }
                }
                using (ArrestDALC arrestDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _userId))
                {
                    retVal = arrestDalc.InsertOrUpdate(arrestRecord, 0);
                }
                // Added case management
                if (retVal == true && _quasaLin.Depart.UseCaseManagementYN == "Y")
                {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                }
                arrestRecord = null;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a new citation using a new case number from a given call number.
        /// </summary>
        /// <param name="callInfo">The call number to create the case from.</param>
        /// <param name="isECitation">Declares the citation as an electronic citation, if true.</param>
        /// <param name="caseNumber">The case number to assign to the case.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateCitationFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, bool isECitation, string caseNumber)
        {
            if (String.IsNullOrEmpty(caseNumber))
            {
                return false;
            }
            bool retVal = false;
            try
            {
                QuaveVik.Zalvero.Common.Objects.Cithead citHeadRecord = new QuaveVik.Zalvero.Common.Objects.Cithead();
                citHeadRecord.CitationNum = caseNumber;
                if (isECitation)
                {
                    citHeadRecord.ECitationYN = "Y";
                }
                else
                {
                    citHeadRecord.ECitationYN = "N";
                }
                citHeadRecord.CallNum = callInfo.CallNum;
                citHeadRecord.CitationDate = callInfo.CallDate;
                citHeadRecord.CitationTime = callInfo.CallTime;
                citHeadRecord.OfficerID = callInfo.Officer1;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    citHeadRecord.Troop = _quasaLin.Depart.Troop;
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        citHeadRecord.Barracks = _quasaLin.Depart.Barracks;
                    }
                }
                using (CitheadDALC citHeadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), _userId))
                {
                    retVal = citHeadDalc.InsertOrUpdate(citHeadRecord, 0);
                }

                // After a successful write a case management entry follows, and e-citations also
                // get an ETRACK row.
                if (retVal == true)
                {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                    if (isECitation)
                    {
                        QuaveVik.Zalvero.Common.Objects.ETRACK eTrackRecord = new QuaveVik.Zalvero.Common.Objects.ETRACK();
                        // ETRACK is keyed by agency code, which is the troop here, and the
                        // citation number. An existing row is left as it is.
                        eTrackRecord.AgencyCode = _quasaLin.Depart.Troop;
                        eTrackRecord.CitationNum = caseNumber;
                        using (ETRACKDALC eTrackDalc = new ETRACKDALC(_quasaLin.DataFilePath("ETRACK"), _userId))
                        {
                            if (!eTrackDalc.Get(ref eTrackRecord, 0))
                            {
                                eTrackRecord.tClearRec();
                                eTrackRecord.AgencyCode = _quasaLin.Depart.Troop;
                                eTrackRecord.CitationNum = caseNumber;
                                eTrackRecord.Troop = _quasaLin.Depart.Troop;
                                eTrackRecord.Barracks = _quasaLin.Depart.Barracks;
                                eTrackRecord.OfficerPulledFor = callInfo.Officer1;
                                eTrackRecord.OfficerCreatedBy = callInfo.CallTakerID;
                                eTrackDalc.InsertOrUpdate(eTrackRecord, 0);
                            }
                        }
                        eTrackRecord = null;
                    }
                }
                citHeadRecord = null;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a new field interview based on a case number and a call number.
        /// </summary>
        /// <param name="callInfo">The call number to create the case from.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateFieldInterviewFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            if (String.IsNullOrEmpty(caseNumber))
            {
                return false;
            }
            bool retVal = false;
            try
            {
                QuaveVik.Zalvero.Common.Objects.FI fieldInterviewRecord = new QuaveVik.Zalvero.Common.Objects.FI();
                fieldInterviewRecord.FieldNum = caseNumber;
                fieldInterviewRecord.CallNum = callInfo.CallNum;
                fieldInterviewRecord.InterviewedDate = callInfo.CallDate;
                fieldInterviewRecord.InterviewedTime = callInfo.CallTime;
                fieldInterviewRecord.ReportedDate = callInfo.CallDate;
                fieldInterviewRecord.ReportedTime = callInfo.CallTime;
                fieldInterviewRecord.InterviewingId = callInfo.Officer1;
                fieldInterviewRecord.AssistingID = callInfo.Officer2;
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    fieldInterviewRecord.Troop = _quasaLin.Depart.Troop;
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        fieldInterviewRecord.Barracks = _quasaLin.Depart.Barracks;
                    }
                }
                using (FIDALC dalc = new FIDALC(_quasaLin.DataFilePath("FI"), _userId))
                {
                    retVal = dalc.InsertOrUpdate(fieldInterviewRecord, 0);
                }
                // Added case management
                if (retVal == true && _quasaLin.Depart.UseCaseManagementYN == "Y")
                {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                }
                fieldInterviewRecord = null;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a new incident based on a case number and a call number.
        /// </summary>
        /// <param name="callInfo">The call number to create the case from.</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateIncidentFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            return CreateIncidentFromCall(callInfo, caseNumber, string.Empty);
        }

        /// <summary>
        /// Creates a new incident based on a case number and a call number.
        /// </summary>
        /// <param name="callInfo">The call number to create the case from.</param>
        /// <param name="caseNumber">The new case number for the incident.</param>
        /// <param name="status">The status of the incident</param>
        /// <returns>Returns true if the case is successfully created.</returns>
        private bool CreateIncidentFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber, string status)
        {
            if (String.IsNullOrEmpty(caseNumber))
            {
                return false;
            }
            bool retVal = false;
            try
            {
                // Incident Record
                QuaveVik.Zalvero.Common.Objects.Incident incidentRecord = new QuaveVik.Zalvero.Common.Objects.Incident();
                incidentRecord.IncidentNum = caseNumber;
                incidentRecord.CallNum = callInfo.CallNum;
                incidentRecord.IncidentDate = callInfo.CallDate;
                incidentRecord.IncidentTime = callInfo.CallTime;
                // Report date and time are when the record is made, not when the call came in.
                incidentRecord.ReportDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                incidentRecord.ReportTime = DateTime.Now.ToString("HHmm");
                incidentRecord.IBRmodified = callInfo.CallDate;
                incidentRecord.ReportingID = callInfo.Officer1;
                incidentRecord.Status = status;
                // Status "C" stamps the status date with the report date.
                if (status == "C")
                {
                    incidentRecord.StatusDate = incidentRecord.ReportDate;
                }
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    incidentRecord.Troop = _quasaLin.Depart.Troop;
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        incidentRecord.Barracks = _quasaLin.Depart.Barracks;
                    }
                }

                using (IncidentDALC incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), _userId))
                {
                    retVal = incidentDalc.InsertOrUpdate(incidentRecord, 0);
                }
                // Added caseManagement
                if (retVal == true && status != "C" && _quasaLin.Depart.UseCaseManagementYN == "Y")
                {
                    CreateCaseManagementFromCall(callInfo, caseNumber);
                }
                incidentRecord = null;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a case management record from a given call number and a new case number.
        /// </summary>
        /// <param name="callInfo">The call number to create the case management record from.</param>
        /// <param name="caseNumber">The new case number for the case management record.</param>
        private bool CreateCaseManagementFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, string caseNumber)
        {
            bool retVal = false;
            try
            {
                using (CasSchedDALC casSchedDalc = new CasSchedDALC(_quasaLin.DataFilePath("CASSCHED"), _userId))
                {
                    QuaveVik.Zalvero.Common.Objects.CasSched casSchedRecord = new QuaveVik.Zalvero.Common.Objects.CasSched();
                    // Zero-ID insert as in AutoCreateCaseManagementRecord; the assigned ID is then
                    // copied to CaseSchedIDReal.
                    casSchedRecord.AutoCaseSchedID = BtrieveTypeConverter.PutBtrLong(0);
                    casSchedRecord.AssignedDate = DateTime.Now.ToString("yyyyMMdd");
                    casSchedRecord.AssignedTime = DateTime.Now.ToString("HHmm");
                    casSchedRecord.Troop = _quasaLin.Depart.Troop;
                    casSchedRecord.Barracks = _quasaLin.Depart.Barracks;
                    casSchedRecord.CaseNumber = caseNumber;
                    casSchedRecord.CreatedByPersonnelIDDiv = callInfo.CallTakerID;
                    casSchedRecord.CurrentStatus = "U";
                    casSchedRecord.ActionRequested = "AD";
                    casSchedRecord.Priority = "5";
                    casSchedRecord.ToPersonnelID = callInfo.Officer1;
                    // E.g. "Assigned from Call #:  C1.  Call Reason:  ALARM".
                    casSchedRecord.VarPortion = "Assigned from Call #:  " + callInfo.CallNum.Trim() + ".  Call Reason:  " + callInfo.ReasonText.Trim();
                    if (casSchedDalc.Insert(ref casSchedRecord) == BtrStatus.OK)
                    {
                        casSchedRecord.CaseSchedIDReal = casSchedRecord.AutoCaseSchedID;
                        casSchedDalc.Update(ref casSchedRecord);
                    }
                }
                string personnelId = callInfo.CallTakerID.Trim();
                // A blank call taker falls back to _userId as the id CASEVENT is opened with.
                if (string.IsNullOrEmpty(personnelId))
                {
                    personnelId = _userId;
                }
                using (CasEventDALC casEventDalc = new CasEventDALC(_quasaLin.DataFilePath("CASEVENT"), personnelId))
                {
                    QuaveVik.Zalvero.Common.Objects.CasEvent casEventRecord = new QuaveVik.Zalvero.Common.Objects.CasEvent();
                    casEventRecord.AutoCaseEventID = BtrieveTypeConverter.PutBtrLong(0);
                    casEventRecord.Troop = _quasaLin.Depart.Troop;
                    casEventRecord.Barracks = _quasaLin.Depart.Barracks;
                    casEventRecord.CaseNumber = caseNumber;
                    casEventRecord.CaseActionTaken = "CD";
                    casEventRecord.InvolvementType = "D";
                    casEventRecord.VarPortion = "Created from Call #:  " + callInfo.CallNum.Trim() + ".  Call Reason:  " + callInfo.ReasonText.Trim();
                    if (casEventDalc.Insert(ref casEventRecord) == BtrStatus.OK)
                    {
                        casEventRecord.CaseEventIDReal = casEventRecord.AutoCaseEventID;
                        casEventDalc.Update(ref casEventRecord);
                    }
                }
                retVal = true;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the state uses the ACTRL file for keeping track of accidents. / False for CRASH file.
        /// </summary>
        /// <returns>Returns true if the state uses the ACTRL file for keeping track of accidents. / False for CRASH file.</returns>
        private bool StateUsesACtrl()
        {
            string state = _quasaLin.Depart.State;
            // States on this list keep accidents in ACTRL keyed by accident number; all others use
            // CRASH keyed by case number.
            switch (state)
            {
                case "CT":
                case "OK":
                case "RI":
                case "VT":
                case "NJ":
                case "NY":
                case "MA":
                case "MT":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns a new 9 character SSN.
        /// </summary>
        /// <returns>String.</returns>
        public string GetNewSSN()
        {
            // A nine-digit value from the MasterNames counter. It comes back empty if that number
            // is already an SSN in NMS.
            return GetNextControlNumber(CaseType.MasterNames, "");
        }

        /// <summary>
        /// Create a accident from current call and new accident number
        /// </summary>
        /// <returns>success or not</returns>
        private bool CreateAccidentFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo)
        {
            // Draws a new number from the call first. An empty number makes the create method
            // return false with the reason in ErrorMessage.
            string newCaseNumber = GetNewCaseNumber(CaseType.TrafficAccident, callInfo.CallNum);
            return CreateAccidentFromCall(callInfo, newCaseNumber);
        }

        /// <summary>
        /// Create a arrest from current call and new arrest number
        /// </summary>
        /// <returns>success or not</returns>
        private bool CreateArrestFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo)
        {
            string newCaseNumber = GetNewCaseNumber(CaseType.Arrest, callInfo.CallNum);
            return CreateArrestFromCall(callInfo, newCaseNumber);
        }

        /// <summary>
        /// Create a citation from current call and new citation number
        /// </summary>
        /// <returns>success or not</returns>
        private bool CreateCitationFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo, bool isECitation)
        {
            string newCaseNumber = string.Empty;
            if (isECitation)
            {
                newCaseNumber = GetNewCaseNumber(CaseType.ElectronicCitation, callInfo.CallNum);
            }
            else
            {
                newCaseNumber = GetNewCaseNumber(CaseType.Citation, callInfo.CallNum);
            }
            return CreateCitationFromCall(callInfo, isECitation, newCaseNumber);
        }

        /// <summary>
        /// Create a field interview from current call and new field interview number
        /// </summary>
        /// <returns>success or not</returns>
        private bool CreateFieldInterviewFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo)
        {
            string newCaseNumber = GetNewCaseNumber(CaseType.FieldInterview, callInfo.CallNum);
            return CreateFieldInterviewFromCall(callInfo, newCaseNumber);
        }

        /// <summary>
        /// Create a incident from current call and new incident number
        /// </summary>
        /// <returns>success or not</returns>
        private bool CreateIncidentFromCall(QuaveVik.Zalvero.Common.Objects.Dispatch callInfo)
        {
            string newCaseNumber = GetNewCaseNumber(CaseType.Incident, callInfo.CallNum);
            return CreateIncidentFromCall(callInfo, newCaseNumber);
        }

        /// <summary>
        /// Create a case from current call information
        /// </summary>
        /// <param name="caseType">TrafficAccident,Arrest,Citation,ElectronicCitation,FieldInterview,Incident</param>
        /// <returns>success or not</returns>
        public bool CreateCaseFromCallInformation(CaseType caseType, QuaveVik.Zalvero.Common.Objects.Dispatch callInfo)
        {
            // This overload draws a new number for each type first. An empty number makes the
            // create method return false.
            switch (caseType)
            {
                case CaseType.TrafficAccident:
                    return CreateAccidentFromCall(callInfo);
                case CaseType.Arrest:
                    return CreateArrestFromCall(callInfo);
                case CaseType.Citation:
                    return CreateCitationFromCall(callInfo, false);
                case CaseType.ElectronicCitation:
                    return CreateCitationFromCall(callInfo, true);
                case CaseType.FieldInterview:
                    return CreateFieldInterviewFromCall(callInfo);
                case CaseType.Incident:
                    return CreateIncidentFromCall(callInfo);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a new case number for the given case type and call number.
        /// </summary>
        /// <param name="caseType">The case type to generate the new case number from.</param>
        /// <param name="callNumber">The actual call number to generate the case number off of.</param>
        /// <returns></returns>
        public string GetNewCaseNumber(CaseType caseType, string callNumber)
        {
            string retVal = string.Empty;
            string caseExtension = string.Empty;
            string maybeCaseNumber = string.Empty;
            // A new year resets the counters before any number is drawn. A failed reset yields an
            // empty number with the reason in ErrorMessage.
            if (!CheckDepartReset())
            {
                return retVal;
            }
            switch (caseType)
            {
                case CaseType.Incident:
                    caseExtension = "-OF";
                    // AllowCaseNumGenYNM "C" derives the case number from the call number; any
                    // other value draws from the NEXTNUM counter.
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C")
                    {
                        maybeCaseNumber = GetNextControlNumber(CaseType.Incident, "");
                    }
                    else
                    {
                        // GetNextCaseSequence reformats the call number and appends the type
                        // suffix. An empty result means no free number was found.
                        maybeCaseNumber = callNumber;
                        if (!GetNextCaseSequence(CaseType.Incident, ref maybeCaseNumber))
                        {
                            maybeCaseNumber = "";
                        }
                    }
                    break;
                case CaseType.Arrest:
                    caseExtension = "-AR";
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C")
                    {
                        maybeCaseNumber = GetNextControlNumber(CaseType.Arrest, "");
                    }
                    else
                    {
                        maybeCaseNumber = callNumber;
                        if (!GetNextCaseSequence(CaseType.Arrest, ref maybeCaseNumber))
                        {
                            maybeCaseNumber = "";
                        }
                    }
                    break;
                case CaseType.TrafficAccident:
                    caseExtension = "-AC";
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C")
                    {

                        maybeCaseNumber = GetNextControlNumber(CaseType.TrafficAccident, "");
                    }
                    else
                    {
                        maybeCaseNumber = callNumber;
                        if (!GetNextCaseSequence(CaseType.TrafficAccident, ref maybeCaseNumber))
                        {
                            maybeCaseNumber = "";
                        }
                    }
                    break;
                case CaseType.FieldInterview:
                    caseExtension = "-FI";
                    if (_quasaLin.Depart.AllowCaseNumGenYNM != "C")
                    {
                        maybeCaseNumber = GetNextControlNumber(CaseType.FieldInterview, "");
                    }
                    else
                    {
                        maybeCaseNumber = callNumber;
                        if (!GetNextCaseSequence(CaseType.FieldInterview, ref maybeCaseNumber))
                        {
                            maybeCaseNumber = "";
                        }
                    }
                    break;
                case CaseType.Warrant:
                    break;
                case CaseType.CivilProcess:
                    break;
            }
            maybeCaseNumber = maybeCaseNumber.Trim();
            // Citations ignore the call number and the department prefix; the control number is
            // returned as GetFormattedControlNumber built it.
            if (caseType == CaseType.Citation || caseType == CaseType.ElectronicCitation)
            {
                maybeCaseNumber = GetNextControlNumber(caseType, "");
                if (maybeCaseNumber == "")
                {
                    retVal = string.Empty;
                }
                else
                {
                    retVal = maybeCaseNumber;
                }
            }
            else
            {
                // When no number was drawn, the result is empty.
                // Call-derived numbers are complete and returned as they are. Field interviews are
                // the exception when AllowFieldInterview is "Y": they get the department layout
                // below.
                if (maybeCaseNumber == "")
                {
                    retVal = string.Empty;
                }
                else if (_quasaLin.Depart.AllowCaseNumGenYNM == "C" && !(caseType == CaseType.FieldInterview && _quasaLin.Depart.AllowFieldInterview == "Y"))
                {
                    retVal = maybeCaseNumber;
                }
                else if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    if (_quasaLin.Depart.StatePoliceYN == "Y")
                    {
                        // State police outside MA use two prefix characters, troop, barracks, a
                        // dash, the base number and the extension. E.g. CasePrefix "24-", Troop
                        // "A", Barracks "3" and base number N give "24A3-N-OF" for an incident.
                        if (_quasaLin.Depart.State != "MA")
                        {
                            retVal = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                     _quasaLin.Depart.Troop.Substring(0, _quasaLin.Depart.Troop.Length) +
                                     _quasaLin.Depart.Barracks.Substring(0, _quasaLin.Depart.Barracks.Length) + "-" +
                                     maybeCaseNumber + caseExtension;
                        }
                        else
                        {
                            //Massachusetts does not have Troop because they are centralized and Mass only has 1 troop.
                            retVal = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                _quasaLin.Depart.Barracks.Substring(0, _quasaLin.Depart.Barracks.Length) + "-" +
                                maybeCaseNumber + caseExtension;
                        }
                    }
                    else
                    {
                        // Central police sites that are not state police drop the barracks, e.g.
                        // "24A-N-OF".
                        retVal = _quasaLin.Depart.CasePrefix.Substring(0, 2) +
                                 _quasaLin.Depart.Troop.Substring(0, _quasaLin.Depart.Troop.Length) + "-" + maybeCaseNumber + caseExtension;
                    }
                }
                else
                {
                    // Non-central sites keep the whole CasePrefix with its dash, e.g. "24-" + N +
                    // "-OF" gives "24-N-OF".
                    retVal = _quasaLin.Depart.CasePrefix + maybeCaseNumber + caseExtension;
                }
            }
            // A number already on file is not handed out. The caller gets an empty string and the
            // reason in ErrorMessage.
            if (retVal != string.Empty && CaseExists(caseType, retVal))
            {
                _errorMessage = "The next number '" + retVal + "' is already on file.";
                retVal = string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Adds the next alpha character to the number sequence for the case type.
        /// </summary>
        /// <param name="caseType">The case type to generate the case number from.</param>
        /// <param name="caseNumber">The prefix and/or call number to create the new case number from.</param>
        /// <returns>Returns true or false depending on whether or not a record sequence number is found.</returns>
        private bool GetNextCaseSequence(CaseType caseType, ref string caseNumber)
        {
            bool retVal = false;
            caseNumber = caseNumber.Trim();
            // E.g. call "24-105" becomes "24-105" at a non-central site, and "24A3-105" at a
            // central state-police site with troop "A" and barracks "3".
            string convertedCaseNumber = GetAgencyFormattedCaseNumber(caseNumber);
            string caseTypeStr = string.Empty;
            string firstLetter = string.Empty;
            string secondLetter = string.Empty;
            switch (caseType)
            {
                case CaseType.Incident:
                    caseTypeStr = "-OF";
                    break;
                case CaseType.Arrest:
                    caseTypeStr = "-AR";
                    break;
                case CaseType.FieldInterview:
                    caseTypeStr = "-FI";
                    break;
                case CaseType.TrafficAccident:
                    caseTypeStr = "-AC";
                    break;
                default:
                    // Only incident, arrest, field interview and accident numbers can be derived
                    // from a call.
                    return false;
            }
            // The plain form, e.g. "24-105-OF", is tried first and used when it is free.
            caseNumber = convertedCaseNumber + caseTypeStr;
            if (CaseExists(caseType, caseNumber))
            {
                for (int i = 0; i <= 25; i++)
                {
                    firstLetter = ((char)('A' + i)).ToString();
                    caseNumber = convertedCaseNumber + "-" + firstLetter + caseTypeStr;
                    if (!CaseExists(caseType, caseNumber))
                    {
                        retVal = true;
                        break;
                    }
                }
                if (!retVal)
                {
                    for (int i = 0; i <= 25; i++)
                    {
                        if (retVal)
                        {
                            break;
                        }
                        firstLetter = ((char)('A' + i)).ToString();
                        for (int j = 0; j <= 25; j++)
                        {
                            secondLetter = ((char)('A' + j)).ToString();
                            caseNumber = convertedCaseNumber + "-" + firstLetter + secondLetter + caseTypeStr;
                            if (!CaseExists(caseType, caseNumber))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Returns a new control/case number from the internal numbering system of the data record.
        /// </summary>
        /// <param name="caseType">The case type to find the next number for.</param>
        /// <param name="numberSubType">The sub type, for linkages of emsfire queries, cad incidents.</param>
        /// <returns></returns>
        public string GetNextControlNumber(CaseType caseType, string numberSubType)
        {
            bool cantLock = false;
            string newNumber = string.Empty;
            string context = "(no details)";
            // Agency code, number type key and numberSubType together form the NEXTNUM key, so
            // each agency, case type and sub type keeps its own counter.
            string agencyCodeToUse = GetAgencyCode(caseType);
            string numberTypeKey = GetNumTypeKey(caseType);
            QuaveVik.Zalvero.Common.Objects.NextNum nextNumObject = null;
            try
            {
                nextNumObject = new QuaveVik.Zalvero.Common.Objects.NextNum();
                nextNumObject.AgencyCode = agencyCodeToUse;
                nextNumObject.NumTypeKey = numberTypeKey;
                nextNumObject.numSubType = numberSubType;
                string nextNumberFile = _quasaLin.DataFilePath("NEXTNUM");
                context = string.Format("Agency='{0}' NextNumTypeKey='{1}' Path='{2}'\n", agencyCodeToUse, numberTypeKey, nextNumberFile);
                using (NextNumDALC nextNum = new NextNumDALC(nextNumberFile, _userId))
                {
                    // Up to ten lock attempts. A RecordLockedException on attempts one to nine
                    // sleeps one second, so a busy record holds the caller for about nine seconds
                    // before the tenth failure sets cantLock. If LockSingleRecord returns false
                    // without throwing, the next attempt follows at once.
                    for (int i = 1; i <= 10; i++)
                    {
                        try
                        {
                            nextNumObject.tClearRec();
                            nextNumObject.AgencyCode = agencyCodeToUse;
                            nextNumObject.NumTypeKey = numberTypeKey;
                            nextNumObject.numSubType = numberSubType;
                            if (nextNum.LockSingleRecord(ref nextNumObject, 0) == true)
                            {
                                break;
                            }
                        }
                        catch (RecordLockedException)
                        {
                            if (i >= 10)
                            {
                                cantLock = true;
                                _errorMessage = "Record was locked.  Please try again later.";
                                newNumber = string.Empty;
                                nextNum.UnlockSingleRecord();
                            }
                            else
                            {
                                //wait one seconds, so the lockers can process...
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    // From here the locked record is read, checked and written back. This keeps
                    // reading nextnumber and storing the advanced value under one lock, and the
                    // error branches unlock explicitly.
                    if (!cantLock)
                    {
                        // A non-OK status after the lock loop is reported as a next number that
                        // was never set up for this case type.
                        if (nextNum.LastStatus != BtrStatus.OK)
                        {
                            _errorMessage = "You need to set the next number for " + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) +
                                            " numbers in the department file before you can use this feature.";
                            newNumber = string.Empty;
                        }
                        else
                        {
                            context = context + "..CheckToResetPrefix("+nextNumObject.nextnumber+")";
                            // CheckToResetPrefix returns false only when the stored prefix is
                            // blank. It may also rewrite this record for a new year through its
                            // own file handle.
                            if (!CheckToResetPrefix(caseType, nextNumObject, true))
                            {
                                context += "==>failed  ";
                                newNumber = String.Empty;
                                nextNum.UnlockSingleRecord();
                            }

                            nextNumObject.tClearRec();
                            nextNumObject.AgencyCode = agencyCodeToUse; //full key is: AgencyCode NumTypeKey numSubType
                            nextNumObject.NumTypeKey = numberTypeKey;
                            nextNumObject.numSubType = numberSubType;
                            context += "..GetEqual";
                            // Re-read after the reset check. CheckToResetPrefix writes the new
                            // prefix and a nextnumber of "1" ("500000" for e-citations) through a
                            // separate DALC, and the number must be built from those values.
                            if (nextNum.GetEqual(ref nextNumObject, 0) != BtrStatus.OK)
                            {
                                context += "==>failed  ";
                            }

                            context = context + " __NextNumber='" + nextNumObject.nextnumber + "'__ ";
                            // nextnumber must be an integer string, because it goes through
                            // Convert.ToInt32 for the bound test and int.Parse for the increment.
                            if (!StringHelper.IsNumeric(nextNumObject.nextnumber))
                            {
                                if (nextNumObject.numSubType != "")
                                {
                                    _errorMessage = "Invalid next " + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) + " number '" + nextNumObject.nextnumber + "' for " + nextNumObject.numSubType +
                                                    ".  Check Department File Maintenance.";
                                }
                                else
                                {
                                    _errorMessage = "Invalid next " + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) + " number '" + nextNumObject.nextnumber + "'.  Check Department File Maintenance.";
                                }
                                newNumber = string.Empty;
                                nextNum.UnlockSingleRecord();
                            }
                            // The bound test applies only to UpperBoundActive types with a
                            // non-blank UpperBound, and it is inclusive: nextnumber "500000"
                            // against UpperBound "500000" already sets the upper-bound error.
                            if (UpperBoundActive(caseType) && nextNumObject.UpperBound != "" && Convert.ToInt32(nextNumObject.nextnumber) >= Convert.ToInt32(nextNumObject.UpperBound))
                            {
                                _errorMessage = "Next number '" + nextNumObject.nextnumber + "' has reached the upper bound of the " + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) + " number.  " +
                                                "Please increment the upper bounds of this number in the department file to avoid this problem and to assign the next number.";
                                newNumber = string.Empty;
                                nextNum.UnlockSingleRecord();
                            }
                            else
                            {
                                context = context + "..GetFormattedControlNumber(" + nextNumObject.nextnumber + ")";
                                // numberSubType is passed on so sub-typed numbers get a ".subtype"
                                // part in the default layout.
                                newNumber = GetFormattedControlNumber(caseType, nextNumObject.nextnumber, nextNumObject.Prefix, numberSubType);
                                context = context + "='" + newNumber + "'";
                                // On a collision nextnumber is not advanced and the record is
                                // unlocked. The stored counter stays put until it is moved past the
                                // existing number in Department File Maintenance.
                                if (CaseExists(caseType, newNumber))
                                {
                                    nextNum.UnlockSingleRecord();
                                    StringBuilder errorMessageBuilder = new StringBuilder();
                                    errorMessageBuilder.Append("Next ");
                                    errorMessageBuilder.Append(EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType));
                                    errorMessageBuilder.Append(" number of ");
                                    errorMessageBuilder.Append(newNumber);
                                    errorMessageBuilder.Append(" already on file!");
                                    errorMessageBuilder.Append(Environment.NewLine);
                                    switch (caseType)
                                    {
                                        case CaseType.MasterNames:
                                            errorMessageBuilder.Append("Cannot create a new master names entry.");
                                            errorMessageBuilder.Append(Environment.NewLine);
                                            break;
                                        case CaseType.SecurityApplication:
                                        case CaseType.VehicleRegistration:
                                        case CaseType.OBTRegistration:
                                        case CaseType.GangRegistration:
                                        case CaseType.Towing:
                                        case CaseType.TowingStolen:
                                        case CaseType.TowingTowed:
                                            //no add message
                                            break;
                                        default:
                                            errorMessageBuilder.Append("Cannot start a new case.");
                                            errorMessageBuilder.Append(Environment.NewLine);
                                            break;
                                    }
                                    errorMessageBuilder.Append(
                                        "Next number should be incremented in Department File Maintenance.");
                                    _errorMessage = errorMessageBuilder.ToString();
                                    newNumber = string.Empty;
                                }
                                else
                                {
                                    // Advance the counter. The value goes through int, so "0041" is
                                    // written back as "42" without its leading zeros; padding happens
                                    // only when formatting.
                                    nextNumObject.nextnumber = (int.Parse(nextNumObject.nextnumber) + 1).ToString();
                                    nextNumObject.NumberLastUsedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                                    nextNumObject.NumberLastUsedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                                    if (string.IsNullOrEmpty(_userId))
                                    {
                                        // A blank user id is stamped as "***". This also changes
                                        // _userId for every later file this instance opens for
                                        // writing.
                                        _userId = "***";
                                    }
                                    nextNumObject.NumberLastUsedID = _userId;
                                    nextNum.InsertOrUpdate(nextNumObject, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString keeps the exception type and stack trace, unlike the ex.Message
                // stored elsewhere in this class.
                _errorMessage = ex.ToString();
                newNumber = string.Empty;
            }
            finally
            {
                if (nextNumObject != null)
                {
                    nextNumObject = null;
                }
            }

            if (_errorMessage != "")
            {
                // Any error gets the number built so far in brackets plus the context trace of
                // agency, key, path and steps, e.g. "...  [] Agency='AB' NextNumTypeKey='...'
                // Path='...'".
                _errorMessage = _errorMessage + "  [" + newNumber + "] " + context;
            }
            return newNumber;
        }
        private string GetFormattedControlNumber(CaseType caseType, string nextNumberValue, string numberPrefix)
        {
            return this.GetFormattedControlNumber(caseType, nextNumberValue, numberPrefix, string.Empty);            
        }

        /// <summary>
        /// Return the case number value according to particular control number implementation.
        /// </summary>
        /// <param name="caseType">control number type</param>
        /// <param name="nextNumberValue">the next number retrieved from database</param>
        /// <param name="numberPrefix">the prefix in the database</param>
        /// <param name="numberSubType">the sub type in the database for some of the case types</param>
        /// <returns>next number formatted case number</returns>
        private string GetFormattedControlNumber(CaseType caseType, string nextNumberValue, string numberPrefix, string numberSubType)
        {
            string retVal = string.Empty;
            switch (caseType)
            {
                case CaseType.VehicleRegistration:
                    // Registrations are "A" followed by the raw counter, e.g. 1234 gives "A1234".
                    retVal = "A" + nextNumberValue;
                    break;
                case CaseType.OutOfStateCitationSchool:
                case CaseType.OutOfStateCitationLicense:
                case CaseType.OBTRegistration:
                case CaseType.TrafficCitation:
                    // These types use the bare counter, with no prefix, agency or padding.
                    retVal = nextNumberValue;
                    break;
                case CaseType.ElectronicCitation:
                    // The first two characters of the stored prefix, then the department's
                    // e-citation ORI, then the counter. The prefix for this type is reset without
                    // a dash, e.g. "24" + ORI + "500000".
                    retVal = numberPrefix.Substring(0, 2) + _quasaLin.Depart.ECitationORI + nextNumberValue;
                    break;
                case CaseType.GangRegistration:
                    // Zero-padded to 17 digits, then a dash and the case type's Value attribute,
                    // e.g. 42 gives "00000000000000042-" followed by that value.
                    retVal = nextNumberValue.Trim().PadLeft(17, '0') + "-" + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Value, caseType);
                    break;
                case CaseType.EmsCall:
                    // Year from the prefix, then the agency addition, then the counter, e.g.
                    // prefix "24-", agency "AB" and counter 105 give "24AB-105". With no agency
                    // addition the result is "24-105".
                    retVal = numberPrefix.Substring(0, 2) + GetPrefixAddition(caseType) + "-" + nextNumberValue;
                    break;
                case CaseType.Towing:
                    // Tow numbers are "L" plus the counter padded to seven digits, e.g. 42 gives
                    // "L0000042".
                    retVal = "L" + nextNumberValue.Trim().PadLeft(7, '0');
                    break;
                case CaseType.TowingStolen:
                case CaseType.TowingTowed:
                    // Padded to eight digits, e.g. 42 gives "00000042".
                    retVal = nextNumberValue.Trim().PadLeft(8, '0');
                    break;
                case CaseType.MasterNames:
                    // Padded to nine digits, e.g. 42 gives "000000042"; this is the form GetNewSSN
                    // returns.
                    retVal = nextNumberValue.Trim().PadLeft(9, '0');
                    break;
                default:
                    // Default layout is the call layout plus the case type's Value attribute, e.g.
                    // "24AB-105-" + value, or "24AB-105.SUB-" + value when a sub type is given.
                    // numberPrefix must hold at least two characters or Substring throws.
                    retVal = numberPrefix.Substring(0, 2) + GetPrefixAddition(caseType) + "-" + nextNumberValue;
                    if (string.IsNullOrEmpty(numberSubType))
                    {
                        retVal = retVal + "-" + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Value, caseType);
                    }
                    else
                    {
                        retVal = retVal + "." + numberSubType + "-" + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Value, caseType);
                    }
                    break;
            }
            return retVal;
        }
        
        /// <summary>
        /// Gets the PrefixAddition: agency code or empty string
        /// </summary>
        /// <param name="caseType"></param>
        /// <returns></returns>
        private string GetPrefixAddition(CaseType caseType)
        {
            // Fire numbers carry no agency part. Every other type uses the same agency code that
            // keys its NEXTNUM record.
            switch (caseType)
            {
                case CaseType.FireIncident:
                case CaseType.FireLocation:
                case CaseType.FirePersonnel:
                case CaseType.FireDept:
                case CaseType.FireInspection:
                case CaseType.FirePermit:
                    return string.Empty;
                default:
                    return GetAgencyCode(caseType);
            }            
        }
        /// <summary>
        /// Returns the key associated with the case type.
        /// </summary>
        /// <param name="caseType">The case type to generate the numbertype key from.</param>
        /// <returns></returns>
        private String GetNumTypeKey(CaseType caseType)
        {
            // Starts from the case type's Value attribute. The types listed at the end replace it
            // with the enum's integer value as text.
            String retVal = EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Value, caseType);
            switch (caseType)
            {
                case CaseType.OBTRegistration:
                    retVal = "OBT";
                    break;
                case CaseType.OutOfStateCitationSchool:
                    // School and license out-of-state citations are told apart by the S or L
                    // suffix on the same Value attribute.
                    retVal = retVal + "S";
                    break;
                case CaseType.OutOfStateCitationLicense:
                    retVal = retVal + "L";
                    break;
                case CaseType.FireIncident:
                case CaseType.FireLocation:
                case CaseType.FirePersonnel:
                case CaseType.FireDept:
                case CaseType.FireInspection:
                case CaseType.FirePermit:
                    // Fire keys get a per-system suffix, so each system keeps its own fire
                    // counters. EMS and MDC use F when DispatchFireYN is "O" and D otherwise;
                    // systems not listed add no suffix.
                    switch (_quasaLin.CurrentSystem)
                    {
                        case ZalveroSystem.Rms:
                        case ZalveroSystem.Mps:
                            if (_quasaLin.Depart.DispatchFireYN == "O")
                            {
                                retVal = retVal + "F";
                            }
                            else
                            {
                                retVal = retVal + "D";
                            }
                            break;
                        case ZalveroSystem.Fms:
                            retVal = retVal + "F";
                            break;
                        case ZalveroSystem.Jms:
                            retVal = retVal + "J";
                            break;
                        case ZalveroSystem.Civ:
                            retVal = retVal + "C";
                            break;
                    }
                    break;
                case CaseType.Incident:
                case CaseType.Warrant:
                case CaseType.Arrest:
                case CaseType.CivilProcess:
                case CaseType.FieldInterview:
                case CaseType.TrafficAccident:
                case CaseType.MasterNames:
                case CaseType.VehicleRegistration:
                case CaseType.EmsCall:
                case CaseType.ElectronicCitation:
                case CaseType.DomViolSurvey:
                case CaseType.ImpoundLot:
                case CaseType.Towing:
                case CaseType.TowingStolen:
                case CaseType.TowingTowed:
                    // These keys are the enum's integer value, not its Value attribute.
                    retVal = ((int)caseType).ToString();
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Generates a new, full case number based on the original call number.
        /// </summary>
        /// <param name="callNumber">The call number to base the new case number off of.</param>
        /// <returns></returns>
        private string GetAgencyFormattedCaseNumber(string callNumber)
        {
            string retVal = string.Empty;
            string prefix = string.Empty;
            string suffix = string.Empty;

            // pull apart the number from the year number
            int dashLoc = callNumber.IndexOf("-");
            // Split at the first dash: "24-105" gives prefix "24-" and suffix "105".
            if (dashLoc > -1)
            {
                prefix = callNumber.Substring(0, dashLoc + 1);
                suffix = callNumber.Substring(dashLoc + 1);
            }
            else
            {
                // must try to look up the call to get the year for the prefix
                QuaveVik.Zalvero.Common.Objects.Dispatch callParams = new QuaveVik.Zalvero.Common.Objects.Dispatch();
                callParams.CallNum = callNumber;
                using (DispatchDALC dispatchDalc = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), " ", true))
                {
                    if (dispatchDalc.Get(ref callParams, 0))
                    {
                        // Without a dash the year comes from the call's date: CallDate "20240315"
                        // gives prefix "24-".
                        prefix = callParams.CallDate.Substring(2, 2) + "-";
                        suffix = callNumber;
                    }
                    else
                    {
                        retVal = string.Empty;
                    }
                }
                callParams.Dispose();
                callParams = null;
            }
            // Central sites rebuild the prefix from its first two characters plus troop and/or
            // barracks, the same layout GetNewCaseNumber uses.
            if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
            {
                if (_quasaLin.Depart.StatePoliceYN == "Y")
                {
                    if (_quasaLin.Depart.State != "MA")
                    {
                        retVal = prefix.Substring(0, 2) + _quasaLin.Depart.Troop + _quasaLin.Depart.Barracks + "-" + suffix;
                    }
                    else
                    {
                        retVal = prefix.Substring(0, 2) + _quasaLin.Depart.Barracks + "-" + suffix;
                    }
                }
                else
                {   //Other States put their troop in this var.
                    retVal = prefix.Substring(0, 2) + _quasaLin.Depart.Troop + "-" + suffix;
                }
            }
            else
            {
                // Non-central sites keep the number as split, e.g. "24-105".
                retVal = prefix + suffix;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the agency code that's used for the case being generated.
        /// </summary>
        /// <param name="caseType"></param>
        /// <returns></returns>
        private string GetAgencyCode(CaseType caseType)
        {
            string retVal = string.Empty;
            switch (caseType)
            {
                // Call numbers follow central dispatch: trimmed troop plus barracks for state
                // police, barracks alone in MA, and troop alone for other central dispatch sites.
                // Non-central sites use no agency part.
                case CaseType.EmsCall:
                    //broke up case management and call number system
                    if (_quasaLin.CentralDispDB)
                    {
                        if (_quasaLin.StatePolice)
                        {
                            if (_quasaLin.Depart.State != "MA")
                            {
                                retVal = _quasaLin.Depart.Troop.Trim() + _quasaLin.Depart.Barracks.Trim();
                            }
                            else
                            {
                                retVal = _quasaLin.Depart.Barracks.Trim();
                            }
                        }
                        else
                        {
                            retVal = _quasaLin.Depart.Troop.Trim();
                        }
                    }
                    else
                    {
                        retVal = string.Empty;
                    }
                    break;
                case CaseType.MasterNames:
                // These counters carry no agency code, so all agencies share one.
                case CaseType.Towing:
                case CaseType.TowingStolen:
                case CaseType.TowingTowed:
                    retVal = string.Empty;
                    break;
                default:
                    // A non-blank CurrentAgencyCode wins over anything derived from the
                    // environment.
                    if (_agencyCode.Trim() != "")
                    {
                        retVal = _agencyCode;
                    }
                    else if (_quasaLin.MultiAgencyIsActivated())
                    {
                        if (_quasaLin.StatePolice)
                        {
                            // RI e-citations draw from a counter with no agency part.
                            if (_quasaLin.Depart.State == "RI" && caseType == CaseType.ElectronicCitation)
                            {
                                retVal = string.Empty;
                            }
                            else
                            {
                                // State police agency codes are the department agency followed by
                                // the barracks.
                                retVal = _quasaLin.GetDepartmentAgency() + _quasaLin.GetDepartmentBarracks();
                            }
                        }
                        else
                        {
                            retVal = _quasaLin.GetDepartmentAgency();
                        }
                    }
                    else
                    {
                        retVal = string.Empty;
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the agency code of the given officer.
        /// </summary>
        /// <param name="id">The officer ID to pull the agency code from.</param>
        /// <returns>Returns the agency code for the given officer ID.  If the agency cannot be determined
        /// returns the logged on agency code.</returns>
        public string GetAgencyOfOfficer(string id)
        {
            return GetAgencyOfOfficer(id, false);
        }

        /// <summary>
        /// Returns the agency code of the given officer.
        /// </summary>
        /// <param name="id">The officer ID to pull the agency code from.</param>
        /// <param name="firePersonnel">Declares whether or not the personnel is fire department personnel.</param>
        /// <returns>Returns the agency code for the given officer ID.  If the agency cannot be determined
        /// returns the logged on agency code.</returns>
        public string GetAgencyOfOfficer(string id, bool firePersonnel)
        {
            string filePathToUse = string.Empty;
            string retVal = string.Empty;
            if (!string.IsNullOrEmpty(id))
            {
                if (firePersonnel)
                {
                    // Fire personnel are read from FFCODES on Disk(1) when running the fire
                    // system, and on Disk(7) otherwise.
                    if (_quasaLin.CurrentSystem == ZalveroSystem.Fms)
                    {
                        filePathToUse = Path.Combine(_quasaLin.Disk(1), "FFCODES.ZUR");
                    }
                    else
                    {
                        filePathToUse = Path.Combine(_quasaLin.Disk(7), "FFCODES.ZUR");
                    }
                }
                else
                {
                    filePathToUse = _quasaLin.DataFilePath("FFCODES");
                }
                using (FFCodesDALC ffCodesDalc = new FFCodesDALC(filePathToUse, " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.FFCodes ffCodesRecord = new QuaveVik.Zalvero.Common.Objects.FFCodes();
                    ffCodesRecord.ID = id;
                    if (ffCodesDalc.Get(ref ffCodesRecord, 0))
                    {
                        // The officer's agency is the troop on the FFCODES row.
                        retVal = ffCodesRecord.Troop;
                    }
                }

            }
            // An unknown or empty id falls back to the department troop.
            if (string.IsNullOrEmpty(retVal))
            {
                retVal = _quasaLin.Depart.Troop;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true if Multi Agency is activated based on the current ZalveroSystem.
        /// </summary>
        /// <returns></returns>
        public bool MultiAgencyIsActivated()
        {
            return MultiAgencyIsActivated("");
        }

        /// <summary>
        /// Returns true if Multi Agency is activated based on a given system type (RMS/CIV/FMS/JMS/MPS/EMS/AM-GIS)
        /// </summary>
        /// <param name="system">The system to check.</param>
        /// <returns></returns>
        public bool MultiAgencyIsActivated(string system)
        {
            bool retVal = false;
            if (String.IsNullOrEmpty(system))
            {
                // An empty system name uses the Description attribute of the current system, e.g.
                // "RMS".
                system = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem);
            }
            switch (system)
            {
                case "RMS":
                    retVal = (_quasaLin.Depart.CentralDispDBYN == "Y" || _quasaLin.Depart.CentralPoliceDBYN == "Y");
                    break;
                case "FMS":
                    retVal = (_quasaLin.FDepart.CentralFireDBYN == "Y");
                    break;
                case "CIV":
                    retVal = (_quasaLin.CDepart.CentralCivilDBYN == "Y");
                    break;
                case "JMS":
                    retVal = (_quasaLin.JDepart.CentralIntakeDBYN == "Y");
                    break;
                case "MPS":
                    // MPS follows the fire central flag when DispatchFireYN is "O", and the police
                    // flag otherwise.
                    if (_quasaLin.Depart.DispatchFireYN == "O")
                    {
                        retVal = (_quasaLin.Depart.CentralDispDBYN == "Y" || _quasaLin.Depart.CentralFireDBYN == "Y");
                    }
                    else
                    {
                        retVal = (_quasaLin.Depart.CentralDispDBYN == "Y" || _quasaLin.Depart.CentralPoliceDBYN == "Y");
                    }
                    break;
                case "EMS":
                    retVal = (_quasaLin.EDepart.MultiAgencyYN == "Y");
                    break;
                case "AMS":
                    retVal = (_quasaLin.AControl.SharedAssignments == "Y");
                    break;
                case "INV":
                    retVal = (_quasaLin.IDepart.CentralInvestDBYN == "Y");
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }



        /// <summary>
        /// Resets the next number value in the NextNum.ZUR/NEXTNUM.ZUR file.
        /// </summary>
        /// <param name="caseType">The case type to reset the number for.</param>
        /// <returns>Returns success or not.</returns>
        private bool ResetNextNumber(CaseType caseType)
        {
            return ResetNextNumber(caseType, string.Empty);
        }

        /// <summary>
        /// Resets the next number value in the NextNum.ZUR file.
        /// </summary>
        /// <param name="caseType">The case type to reset the number for.</param>
        /// <param name="numberSubType">The sub type to quick "lookup" by for some record types.</param>
        /// <returns></returns>
        private bool ResetNextNumber(CaseType caseType, string numberSubType)
        {
            bool retVal = false;
            using (NextNumDALC nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), " ", true))
            {
                QuaveVik.Zalvero.Common.Objects.NextNum nextNumRecord = new QuaveVik.Zalvero.Common.Objects.NextNum();
                nextNumRecord.AgencyCode = GetAgencyCode(caseType);
                nextNumRecord.NumTypeKey = GetNumTypeKey(caseType);
                nextNumRecord.numSubType = numberSubType;
                nextNumDALC.Get(ref nextNumRecord, 0);

                // Called outside number generation, so the "saved with old prefix" note is left
                // off the message.
                retVal = CheckToResetPrefix(caseType, nextNumRecord, false);
            }
            return retVal;
        }

        /// <summary>
        /// Returns true if the prefix * YY is same or have been refreshed (thru this func), adding the capabilities
        /// of new year (START OVER--Allow Reset).  Make the changes in NextNum Record and also save them in the bdb,
        /// so that government city punching the case number 01-001 unless they see 02-001.
        /// Check the Prefix of NEXTNUM File, if the firstTwo value doesn't match the current year,
        /// then reset it in NexxtNum et Alter.
        /// The rules are unspecified for changing the prefix, but we should only change it to the "current year" only,
        /// not "Prefix = "current-year"+1 "...
        /// </summary>
        /// <param name="caseType">The case type to reset the number for.</param>
        /// <param name="recordObject">The actual NexNum record to edit.</param>
        /// <returns>Returns true if the prefix is reset.</returns>
        private bool CheckToResetPrefix(CaseType caseType, Zalvero.Common.Objects.NextNum recordObject, Boolean calledFromNumberGeneration)
        {
            //reset the error message
            _errorMessage = String.Empty;
            string forRecord = string.Empty;
            // Types that never reset (see CaseTypeCanReset) skip every check and return true.
            // _errorMessage is cleared above so callers such as CheckDepartReset can collect each
            // call's message on its own.
            if (CaseTypeCanReset(caseType))
            {
                if (!String.IsNullOrWhiteSpace(recordObject.numSubType))
                {
                    forRecord = "for " + recordObject.numSubType;
                }
                // Prefix must hold at least two characters. A blank year part is the only case
                // that returns false.
                if (String.IsNullOrWhiteSpace(recordObject.Prefix.Substring(0, 2)))
                {
                    _errorMessage = "Next " + EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) + " number prefix " + forRecord + " is blank.  Contact System Administrator.  Allow Reset must be checked, or the number range needs to be saved in Department File Maintenance.";
                    return false;
                }

                // Compares the prefix year with the machine's two-digit year, e.g. prefix "23-" in
                // 2024 compares "23" with "24" and takes the reset path.
                if (DateTime.Now.ToString("yy") != recordObject.Prefix.Substring(0, 2))
                {
                    // AllowResetYN is a one-shot switch. It is set back to "N" together with the
                    // new prefix, so the following year needs it checked again.
                    if (recordObject.AllowResetYN == "Y")
                    {
                        if (caseType == CaseType.ElectronicCitation)
                        {
                            // E-citation prefixes have no dash and their counter restarts at
                            // 500000, e.g. prefix "24" with nextnumber "500000".
                            recordObject.Prefix = DateTime.Now.ToString("yy");
                            recordObject.AllowResetYN = "N";
                            recordObject.nextnumber = "500000";
                        }
                        else
                        {
                            // Other types restart at 1 with a "yy-" prefix, e.g. "24-" and
                            // nextnumber "1".
                            recordObject.Prefix = DateTime.Now.ToString("yy") + "-";
                            recordObject.AllowResetYN = "N";
                            recordObject.nextnumber = "1";
                        }
                        using (NextNumDALC nextNumDALC = new NextNumDALC(_quasaLin.DataFilePath("NEXTNUM"), _userId))
                        {
                            // Written through its own DALC; GetNextControlNumber re-reads the
                            // record afterwards to pick up these values.
                            nextNumDALC.InsertOrUpdate(recordObject, 0);
                        }
                    }
                    else
                    {
                        // Without AllowResetYN the old prefix stays and only a message is left.
                        // The method still returns true.
                        _errorMessage = EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.CaseType>(PerformEnumerationAttributeField.Description, caseType) + " number prefix " + forRecord + " is " + recordObject.Prefix.Substring(0,2) + ".  Contact System Administrator.  Allow Reset in Department File Maintenance must be checked off.  This will set the prefix to " + DateTime.Now.ToString("yy") + ".";
                        if (calledFromNumberGeneration)
                        {
                            _errorMessage += "This case will be saved with old prefix.";
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true if the prefix of a case type can be reset.
        /// </summary>
        /// <param name="caseType">The case type to examine.</param>
        /// <returns></returns>
        private bool CaseTypeCanReset(CaseType caseType)
        {
            switch (caseType)
            {
                case CaseType.MasterNames:
                case CaseType.VehicleRegistration:
                case CaseType.OBTRegistration:
                case CaseType.TrafficCitation:
                case CaseType.GangRegistration:
                case CaseType.Towing:
                case CaseType.TowingStolen:
                case CaseType.TowingTowed:
                case CaseType.VehicleReportGeneral:
                    return false;
                case CaseType.ElectronicCitation:
                    // E-citations reset yearly only when LapPak is not installed.
                    return !_quasaLin.LapPakInstalled;
                case CaseType.Incident:
                case CaseType.Warrant:
                case CaseType.Arrest:
                case CaseType.CivilProcess:
                case CaseType.FieldInterview:
                case CaseType.TrafficAccident:
                case CaseType.SecurityApplication:
                case CaseType.EmsCall:
                    return true;
                case CaseType.DomViolSurvey:
                    // Domestic violence survey numbers reset only in RI, and only with UseDVSAYN
                    // set.
                    if (_quasaLin.Depart.State == "RI")
                    {
                        if (_quasaLin.Depart.UseDVSAYN == "Y")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                default:
                    // Other types never reset under LapPak. Otherwise they reset only when no
                    // upper bound governs them.
                    if (_quasaLin.LapPakInstalled)
                    {
                        return false;
                    }
                    else
                    {
                        return !UpperBoundActive(caseType);
                    }
            }
        }

        /// <summary>
        /// Returns true if the upper bounds of the number range factors into the case numbering systems.
        /// </summary>
        /// <param name="caseType">The case type to examine</param>
        /// <returns></returns>
        private bool UpperBoundActive(CaseType caseType)
        {
            // These types draw from a fixed range. The bound test in GetNextControlNumber applies
            // only to them, and those handled by CaseTypeCanReset's default branch never reset
            // yearly.
            switch (caseType)
            {
                case CaseType.OutOfStateCitationSchool:
                case CaseType.OutOfStateCitationLicense:
                case CaseType.ElectronicCitation:
                case CaseType.TrafficCitation:
                case CaseType.ImpoundLot:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sets number prefixes to 01- after a new year is detected.
        /// </summary>
        private bool CheckDepartReset()
        {
            bool retVal = true;
            string msg = string.Empty;

            _errorMessage = String.Empty;
            // CasePrefix must hold at least two characters. Its first two are the year the
            // department last reset, e.g. "23" from "23-".
            string agencyYear = _quasaLin.Depart.CasePrefix.Substring(0, 2).Trim();
            string machineYear = DateTime.Now.ToString("yy");
            // Runs only on the first call in a new year, because the prefix saved below makes
            // later calls skip this block.
            if (agencyYear != machineYear)
            {
                // Resets the yearly types in this order and stops at the first false. Each call's
                // _errorMessage is collected in msg and becomes ErrorMessage afterwards.
                retVal = ResetNextNumber(CaseType.Incident);
                msg += _errorMessage;
                if (retVal) { retVal = ResetNextNumber(CaseType.Arrest); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.Warrant); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.FieldInterview); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.TrafficAccident); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.CivilProcess); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.SecurityApplication); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.DomViolSurvey); msg += _errorMessage; }
                if (retVal) { retVal = ResetNextNumber(CaseType.EmsCall); msg += _errorMessage; }
                _errorMessage = msg;
                // The department prefix becomes "yy-", e.g. "24-", and the department file is
                // saved.
                _quasaLin.Depart.CasePrefix = machineYear + "-";
                _quasaLin.SaveDepartFile();
            }
            return retVal;
        }
        #endregion
	}
}
