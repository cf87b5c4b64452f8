/*
 * Connects a caller to a site's mail, personnel, security and legacy mail databases, then creates,
 * updates, looks up and removes mail users and their mappings, and reads legacy folders, groups,
 * users, messages and recipients. Each constructor builds a CommandLine and then runs Initialize,
 * which picks the connection strings for the system and agency, creates the repositories, creates
 * the login and security helpers and sets the login flag. Most write and lookup methods do nothing
 * unless that flag is set. The shared _mailUserId and _systemUserId fields carry the modifying
 * user ID from one stored procedure call to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;				//Collections support
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.InstallationConfig;
using Database = QuaveVik.Zalvero.InstallationConfig.Database;

namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    /// <summary>
    /// One instance is bound to a single system and agency for its whole life. Initialize sets the
    /// connection strings and repositories once, and every later call runs against them. There is
    /// no method that re-targets an existing instance to another system or agency.
    /// </summary>
    public class LegacyAPI
    {
        #region Private Members

        /// <summary>
        /// Every trace and error message from this class goes through this source with all levels
        /// enabled. Where the events end up depends on the listeners attached to "myTraceSrc" in
        /// the application configuration.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        /// <summary>
        /// Sentinel password. Initialize and ValidateUser treat a password equal to this constant
        /// as valid without checking credentials. The Hashtable constructor always passes it.
        /// </summary>
        private const string cLegacyPassword = "*_LegacyPassword_*";

        /// <summary>
        /// Login gate. Initialize and ValidateUser set it. CreateMailUser, CreateInterfaceUser,
        /// DeleteMailUser, CreateOrganization, GetAgencyOrganization, GetMailUserId, GetLoginId and
        /// LogonID return their default results while it is false.
        /// </summary>
        bool _loginValid = false;
        /// <summary>
        /// Holds the system, agency, logon ID, officer ID and installation config parsed by the
        /// constructor. GetUserMailMapping may fill in its OfficerID later.
        /// </summary>
        CommandLine _cmdLine;
        /// <summary>
        /// Created in Initialize from the personnel and common repositories. ValidateUser creates
        /// it lazily if it is still null.
        /// </summary>
        ZalveroLogin _zalveroLogin;
        /// <summary>
        /// Created in Initialize from the security repository. GetMailSecurity uses it, so it is
        /// null when Initialize stopped before that step.
        /// </summary>
        ZalveroSecurity _zalveroSecurity;
        /// <summary>
        /// Repositories: system, common and net mail each get their own connection. Legacy mail,
        /// personnel and security may reuse the system or common repository when their connection
        /// string is identical; see CreateLogicalRepository. All of them stay null if
        /// BuildConnectStringsForSystem finds no match.
        /// </summary>
        IRepository _systemRepository;
        IRepository _commonRepository;
        IRepository _personnelRepository;
        IRepository _securityRepository;
        IRepository _legacyMailRepository;
        IRepository _netMailRepository;
        /// <summary>
        /// Taken from the CommandLine. BuildConnectStringsForSystem reads the common and mail
        /// databases and the system list from it.
        /// </summary>
        installationConfig _installConfig;

        /// <summary>
        /// Used as the ModifiedUser value on mail database writes. Initialize sets it to the
        /// caller's own mail user ID, but GetMailUserId overwrites it with the ID of whichever
        /// logon it last looked up. When it is empty, the write methods fall back to _systemUserId.
        /// </summary>
        private string _mailUserId = string.Empty;

        /// <summary>
        /// Connection strings filled by BuildConnectStringsForSystem. _cmnConnectString and
        /// _mailConnectString come from the installation config's common and mail databases. The
        /// system, legacy mail, personnel and security strings come from the matching system entry.
        /// All stay empty when nothing matches.
        /// </summary>
        private string _systemConnectString = string.Empty;
        private string _cmnConnectString = string.Empty;
        private string _mailConnectString = string.Empty;
        private string _personnelConnectString = string.Empty;
        private string _securityConnectString = string.Empty;
        private string _legacyMailConnectString = string.Empty;
        /// <summary>
        /// Cache of the result of USP_SystemUser_SEL. It is fetched the first time a write needs a
        /// modifying user and _mailUserId is empty, and reused afterwards.
        /// </summary>
        private string _systemUserId = string.Empty;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Command-line constructor. The logon ID comes from the parsed arguments, and the sentinel
        /// password is passed, so the login counts as valid whenever that logon ID is non-empty.
        /// </summary>
        public LegacyAPI(Hashtable args)
        {
            //This is a string we will append what comes out of the Hashtable 
            //If there is an exception thrown we can log what the Commandline looked like
            StringBuilder sb = new StringBuilder();

            // Initialize logs and swallows its own exceptions, so this catch only sees failures
            // from building the CommandLine or reading its InstallationConfig. A system or agency
            // with no match still yields an instance with the login flag false and null
            // repositories.
            try
            {
                _cmdLine = new CommandLine(args);
                _installConfig = _cmdLine.InstallationConfig;


                    Initialize(_cmdLine.LogonID, cLegacyPassword);
            }
            catch (Exception ex)
            {
                // Every key and value of the argument table is added to the error trace, one per
                // line, so the failing command line can be reconstructed from the log.
                sb.AppendLine();
                foreach (DictionaryEntry entry in args)
                {
                    sb.AppendLine(string.Format("{0}:{1}", entry.Key, entry.Value));
                }

                // The error is logged with event ID 1 and then rethrown unchanged with throw, so
                // callers still receive the original exception and stack.
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "Command Line", sb.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Explicit-credential constructor. The exePath is handed to CommandLine, which presumably
        /// uses it to locate the installation config. Initialize then checks the given password
        /// through ValidateUser unless it equals the sentinel.
        /// </summary>
        public LegacyAPI(string userId, string password, string system, string exePath, string agency)
        {

            try
            {
                // CommandLine is built from the explicit user, system, exePath and agency instead
                // of from a hashtable. Its InstallationConfig is copied out before Initialize,
                // because BuildConnectStringsForSystem needs it.
                _cmdLine = new CommandLine(userId, system, exePath, agency);
                _installConfig = _cmdLine.InstallationConfig;

                Initialize(userId, password);
            }
            catch (Exception ex)
            {
                // The password is masked with asterisks in the trace while the other arguments are
                // logged as given.
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "userId", userId, "password", "*******"
                    , "system", system, "exePath", exePath, "agency", agency));
                throw;
            }
        }

        /// <summary>
        /// Same as the exePath constructor, except that the caller supplies an already loaded
        /// installationConfig. CommandLine stores it and it is read back just below.
        /// </summary>
        public LegacyAPI(string userId, string password, string system, string agency, installationConfig installationConfig)
        {

            try
            {
                // The order of the arguments differs from the exePath overload of CommandLine:
                // here the agency comes before the config object.
                _cmdLine = new CommandLine(userId, system, agency, installationConfig);
                _installConfig = _cmdLine.InstallationConfig;

                Initialize(userId, password);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "userId", userId, "password", "*******"
                    , "system", system, "agency", agency));
                throw;
            }
        }

        #endregion Constructors

        #region Initialize

        /// <summary>
        /// Finds the database/server match for a given system and agency code
        /// </summary>
        private bool BuildConnectStringsForSystem(string system, string agency)
        {
            // Stays false unless a system entry matches. Any exception inside the try also leaves
            // it false, and the exception is only traced.
            bool retVal = false;

            try
            {
                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "BuildConnectStringsForSystem getting _cmnConnectString with params", "Host", "<" + _installConfig.CommonDatabase.Server + ">", "ServerDSN", "<" + _installConfig.CommonDatabase.Name + ">"));
                // The common database string is built unconditionally, before any system lookup.
                // If CommonDatabase is missing, the resulting exception makes the whole method
                // return false.
                _cmnConnectString = "Host=" + _installConfig.CommonDatabase.Server + ";ServerDSN=" + _installConfig.CommonDatabase.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                // The pattern is greedy up to the last semicolon. Because Password is the final
                // key in every string built here, the replacement masks just the password value in
                // the traces.
                Regex r = new Regex("Password=.*;");
                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_cmnConnectString returned", "Value", "<" + r.Replace(_cmnConnectString, "Password=*******;") + ">"));

                // The mail connection string is only built when the config names a mail database.
                // Otherwise it stays empty and the net mail repository is created from an empty
                // string.
                if (_installConfig.MailDatabase.Name != string.Empty)
                {
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "BuildConnectStringsForSystem getting _mailConnectString with params", "Host", "<" + _installConfig.MailDatabase.Server + ">", "ServerDSN", "<" + _installConfig.MailDatabase.Name + ">"));
                    _mailConnectString = "Host=" + _installConfig.MailDatabase.Server + ";ServerDSN=" + _installConfig.MailDatabase.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_mailConnectString returned", "Value", "<" + r.Replace(_mailConnectString, "Password=*******;") + ">"));
                }
                else
                {
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "Unable to find Mail Database in installation.config", "ParamSystem", "<" + system + ">", "ParamAgency", "<" + agency + ">"));
                }

                // Linear scan: the first entry whose trimmed System and AgencyCode both equal the
                // trimmed arguments wins, and break stops the search. The comparison is
                // case-sensitive. For example, "RMS " with agency "abc" matches a config entry of
                // "RMS"/"abc" but not "RMS"/"ABC".
                foreach (ZalveroSystem sys in _installConfig.Systems)
                {
                    // Null System or AgencyCode values on the config entries are replaced with
                    // empty strings before the Trim calls. This changes the shared config objects
                    // themselves, not copies.
                    if (sys.System == null)
                    {
                        sys.System = string.Empty;
                    }
                    if (sys.AgencyCode == null)
                    {
                        sys.AgencyCode = string.Empty;
                    }
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "Looking to match Zalvero sys.System <" + sys.System + "> & <" + sys.AgencyCode + ">", "ParamSystem", "<" + system + ">", "ParamAgency", "<" + agency + ">"));
                    if (sys.System != null)
                    {
                        if (sys.AgencyCode != null)
                        {
                            if (sys.System.Trim() == system.Trim() && sys.AgencyCode.Trim() == agency.Trim())
                            {
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _systemConnectString with params", "Host", "<" + sys.Server + ">", "ServerDSN", "<" + sys.Database + ">"));
                                // The four per-system strings are only assigned on a match, so a
                                // partial failure leaves any already-built strings in place. For
                                // instance, an exception reading LegacyMailDatabase leaves the
                                // system string set and the rest empty.
                                _systemConnectString = "Host=" + sys.Server + ";ServerDSN=" + sys.Database + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_systemConnectString returned", "Value", "<" + r.Replace(_systemConnectString, "Password=*******;") + ">"));

                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _legacyMailConnectString with params", "Host", "<" + sys.LegacyMailDatabase.Server + ">", "ServerDSN", "<" + sys.LegacyMailDatabase.Name + ">"));
                                _legacyMailConnectString = "Host=" + sys.LegacyMailDatabase.Server + ";ServerDSN=" + sys.LegacyMailDatabase.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_legacyMailConnectString returned", "Value", "<" + r.Replace(_legacyMailConnectString, "Password=*******;") + ">"));

                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _personnelConnectString with params", "Host", "<" + sys.PersonnelDatabase.Server + ">", "ServerDSN", "<" + sys.PersonnelDatabase.Name + ">"));
                                _personnelConnectString = "Host=" + sys.PersonnelDatabase.Server + ";ServerDSN=" + sys.PersonnelDatabase.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_personnelConnectString returned", "Value", "<" + r.Replace(_personnelConnectString, "Password=*******;") + ">"));

                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _securityConnectString with params", "Host", "<" + sys.SecurityDatabase.Server + ">", "ServerDSN", "<" + sys.SecurityDatabase.Name + ">"));
                                _securityConnectString = "Host=" + sys.SecurityDatabase.Server + ";ServerDSN=" + sys.SecurityDatabase.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "_securityConnectString returned", "Value", "<" + r.Replace(_securityConnectString, "Password=*******;") + ">"));



                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "Found matching Zalvero System for <" + sys.System + "> & <" + sys.AgencyCode + ">", "ParamSystem", "<" + system + ">", "ParamAgency", "<" + _cmdLine.AgencyCode + ">"));
                                // Only reached after all four per-system strings are built. The
                                // break means later duplicate entries for the same system and
                                // agency are ignored.
                                retVal = true;
                                break;
                            }
                            else
                            {
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}  {8}:{9}", "Trace Message", "if (sys.System.Trim() == system.Trim() && sys.AgencyCode.Trim() == agency.Trim()) went into the else", "sys.System.Trim()", "<" + sys.System.Trim() + ">", "system.Trim()", "<" + system.Trim() + ">", "sys.AgencyCode.Trim()", "<" + sys.AgencyCode.Trim() + ">", "agency.Trim()", "<" + agency.Trim() + ">"));
                            }
                        }
                        else
                        {
                            TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _systemConnectString with params", "sys.AgencyCode is null"));
                        }
                    }
                    else
                    {
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "foreach (ZalveroSystem sys in _installConfig.Systems) getting _systemConnectString with params", "sys.System is null"));
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "BuildConnectStringsForSystem", "Exception", ex.ToString()));
            }

            // Initialize treats false as "no matching system" and gives up without building
            // repositories.
            return retVal;
        }

        /// <summary>
        /// Fixed order: connection strings, then repositories, then the login and security helpers,
        /// then validation, then reading the caller's mail user ID. Each step depends on fields
        /// filled by the one before it.
        /// </summary>
        private void Initialize(string userid, string password)
        {
            try
            {
                // The constructors always set _cmdLine before calling this. If it were null, the
                // whole initialization would be skipped silently and every field would keep its
                // default.
                if (_cmdLine is null == false)
                {
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping into BuildConnectStringsForSystem"));
                    // Uses the system and agency as the CommandLine parsed them, not the raw
                    // constructor arguments.
                    if (BuildConnectStringsForSystem(_cmdLine.System, _cmdLine.AgencyCode))
                    {
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping out of BuildConnectStringsForSystem"));

                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping into CreateRepositories"));
                        // The boolean result of CreateRepositories is not checked. A repository
                        // that failed to build stays null, and the failure surfaces later as an
                        // exception in whichever method uses it.
                        CreateRepositories();
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping out of CreateRepositories"));

                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - _zalveroLogin = new ZalveroLogin(_personnelRepository, _commonRepository);"));
                        // Both helpers are created before validation because ValidateUser relies
                        // on _zalveroLogin and GetMailSecurity on _zalveroSecurity.
                        _zalveroLogin = new ZalveroLogin(_personnelRepository, _commonRepository);
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - _zalveroSecurity = new ZalveroSecurity(_securityRepository);"));
                        _zalveroSecurity = new ZalveroSecurity(_securityRepository);
                        // An empty logon ID skips validation entirely and leaves _loginValid
                        // false, so the instance can still read legacy data but cannot create or
                        // change mail users.
                        if (_cmdLine.LogonID != "")
                        {
                            // The sentinel short-circuits before ValidateUser, so the Hashtable
                            // constructor never touches the login repositories. Otherwise
                            // ValidateUser both checks the credentials and sets _loginValid, and
                            // the assignment here repeats that outcome.
                            if (password == cLegacyPassword || ValidateUser(userid, password))
                            {
                                _loginValid = true;
                            }
                        }

                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping into ReadMailUserID"));
                        // Runs whether or not the login was valid. It stores the caller's own mail
                        // user ID, or whatever usp_GetMailUserId returns for the logon, as the
                        // default ModifiedUser for later writes.
                        _mailUserId = ReadMailUserID();
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "Legacy API initialize - Stepping out of ReadMailUserID"));
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}{2}", "Trace Message", "Legacy API initialize - _mailUserId = ", _mailUserId.ToString()));
                    }
                    else
                    {
                        // This exception is thrown inside the same try and caught just below. So
                        // it is only logged, and it never reaches the constructor or the caller.
                        TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", "Could not find matching Zalvero System for " + _cmdLine.System + " & " + _cmdLine.AgencyCode, "System", _cmdLine.System, "AgencyCode", _cmdLine.AgencyCode));
                        throw new Exception("Could not find matching Zalvero System for " + _cmdLine.System + " & " + _cmdLine.AgencyCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Swallows every failure in initialization, including a missing system match. The
                // caller finds out only through _loginValid being false or through null
                // repositories later.
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", "Initialize", "Exception", ex.ToString()));
            }
        }

        /// <summary>
        /// Get system database server and database name by system
        /// </summary>
        private string GetConnectStringBySystem(string system)
        {
            // Returns an empty string when no database entry matches. The comparison upper-cases
            // only the config side, so the caller must pass the system already in upper case:
            // "rms" never matches, "RMS" can.
            string _connectString = string.Empty;

            foreach (Database data in _installConfig.Databases)
            {
                // The first match wins. Later entries for the same system are ignored.
                if (data.System.ToUpper() == system)
                {
                    _connectString = "Host=" + data.Server + ";ServerDSN=" + data.Name + ";User ID=software;Password=PASSWORD_PLACEHOLDER;";
                    break;
                }
            }
            return _connectString;
        }

        /// <summary>
        /// Builds the Data Repository objects for use when calling methods
        /// </summary>
        private bool CreateRepositories()
        {
            // Only false if a factory call throws. Repositories assigned before the failing call
            // stay set, and the ones after it stay null.
            bool success = true;
            try
            {
                var rf = new DatabaseHelperFactory();
                // The system and common repositories must be created before the three logical ones
                // below. CreateLogicalRepository returns these two fields when a connection string
                // is identical, and they would still be null if the order were reversed.
                _systemRepository = rf.GetDataRepository(_systemConnectString, RepositoryType.Pervasive);
                _commonRepository = rf.GetDataRepository(_cmnConnectString, RepositoryType.Pervasive);
                _netMailRepository = rf.GetDataRepository(_mailConnectString, RepositoryType.Pervasive);
                // Legacy mail, personnel and security may share a connection string with the
                // system or common database. In that case they reuse the same repository object
                // instead of opening a new one.
                _legacyMailRepository = CreateLogicalRepository(_legacyMailConnectString, rf);
                _personnelRepository = CreateLogicalRepository(_personnelConnectString, rf);
                _securityRepository = CreateLogicalRepository(_securityConnectString, rf);
            }
            catch (Exception ex)
            {
                success = false;
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", "CreateRepositories", "Exception", ex.ToString()));
            }

            return success;
        }

        private IRepository CreateLogicalRepository(string connectString, DatabaseHelperFactory rf)
        {
            // Exact string comparison. Because every string here is built with the same template,
            // identical Host and ServerDSN values produce identical strings. When the system and
            // common strings are equal, the system repository is returned.
            if (connectString == _systemConnectString)
            {
                return _systemRepository;
            }
            if (connectString == _cmnConnectString)
            {
                return _commonRepository;
            }
            return rf.GetDataRepository(connectString, RepositoryType.Pervasive);
        }
        #endregion Initialize

        #region ValidateUser
        /// <summary>
        /// Also callable after construction. Its result replaces _loginValid for the whole
        /// instance, so a failed check here revokes a login that Initialize had granted.
        /// </summary>
        public bool ValidateUser(string UserId, string Password)
        {
            try
            {
                // Lazy creation covers callers that reach this method before Initialize built the
                // helper. With null repositories the later calls throw and land in the catch
                // below.
                if (_zalveroLogin is null)
                    _zalveroLogin = new ZalveroLogin(_personnelRepository, _commonRepository);

                // The sentinel password counts as valid for any UserId without calling the login
                // helper.
                if (Password == cLegacyPassword)
                {
                    _loginValid = true;
                }
                else if (_zalveroLogin.ValidateID(UserId))
                {
                    // ValidatePassword takes no user argument, so it depends on the state left in
                    // _zalveroLogin by the ValidateID call just before it. The two calls must stay
                    // in this order.
                    if (_zalveroLogin.ValidatePassword(Password, false))
                    {
                        _loginValid = true;
                    }
                    else
                    {
                        _loginValid = false;
                    }
                }
                else
                {
                    _loginValid = false;
                }
            }
            catch (Exception ex)
            {
                _loginValid = false;
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "UserId", UserId, "Password", "*******"));
                throw;
            }

            // True only when the sentinel was given, or when both the ID and the password checks
            // passed.
            return _loginValid;
        }
        #endregion ValidateUser

        #region DeleteMailUser
        /// <summary>
        /// This Method Deletes the Mail User and then Removes the Mail User Mapping
        /// </summary>
        public bool DeleteMailUser(string LogOnId, string OrganizationId)
        {
            // Stays false when the login is invalid, when no mail user ID is found, or when the
            // mail database delete fails. Otherwise it holds the result of removing the mapping.
            bool success = false;
            try
            {
                string UserId = null;

                // An invalid login skips everything and returns false without an error.
                if (_loginValid)
                {
                    //First look up the Mail user id
                    var parameters = new Dictionary<string, object>
                                         {
                                             { "LogOnID",LogOnId },					// Look up by the given logon id
                                             { "OfficerId", UserId },              // We're leveraging the Officer ID parameter to send NULL here
                                             { "System", "" }
                                         };

                    // The same stored procedure as ReadMailUserID, called with extra OfficerId
                    // (null) and System ("") parameters. The lookup is by LogOnId alone.
                    UserId = _commonRepository.ExecuteReturnStringSP("usp_GetMailUserId", parameters);

                    // Any non-null result goes ahead, including an empty string; only null stops
                    // the delete.
                    if (UserId is null == false)
                    {
                        parameters = new Dictionary<string, object>
                                         {
                                             { "UserId", UserId },
                                             { "OrganizationId", OrganizationId }
                                         };

                        // The mail user is removed from the mail database first. The mapping in
                        // the common database is only removed if that succeeds, so a failed delete
                        // leaves the mapping in place.
                        success = _netMailRepository.ExecuteSuccessSP("USP_MailUser_DEL", parameters);

                        if (success)
                        {
                            //Remove the mail user mapping
                            parameters = new Dictionary<string, object>
                                             {
                                                 { "LogOnId", UserId },
                                                 { "UserId", UserId },
                                                 { "System", "" }
                                             };

                            // Both the LogOnId and UserId parameters carry the mail user ID found
                            // above, not the logon ID passed in by the caller.
                            success = _commonRepository.ExecuteSuccessSP("usp_DeleteMailUserMap", parameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "LogOnId", LogOnId, "OrganizationId", OrganizationId));
                throw;
            }

            return success;
        }
        #endregion DeleteMailUser

        #region CreateEmailAddress
        /// <summary>
        /// Create a unique email address based on user's first and lastname
        /// </summary>
        private string CreateEmailUserID(string LogOnId, string FirstName, string LastName, string MiddleName, string Suffix)
        {
            // Tries candidate addresses one at a time through USP_EmailUserID_SEL and returns the
            // first one for which it returns true. The name forms are tried in order, then a
            // numbered series.
            Dictionary<string, object> parameters = null;
            string EmailUserId = string.Empty;
            bool Exists = false;
            int Counter = 1;

            try
            {
                // First candidate: "First.Last", for example "John.Smith". The next block runs
                // only if the stored procedure returned false for it.
                EmailUserId = FirstName + "." + LastName;
                parameters = new Dictionary<string, object>();
                parameters.Add("EmailUserID", EmailUserId);
                Exists = _netMailRepository.ExecuteReturnBoolSP("USP_EmailUserID_SEL", parameters);
                // Second candidate uses the middle initial: Middle "Robert" gives "John.R.Smith".
                // A one-character middle name is used as is, so "R" gives the same result. A blank
                // middle name skips this step.
                if (!Exists && !string.IsNullOrEmpty(MiddleName))
                {
                    // The length test uses the trimmed name but Substring uses the untrimmed one,
                    // so leading spaces in MiddleName would become the initial.
                    if (MiddleName.Trim().Length > 1)
                        EmailUserId = FirstName + "." + MiddleName.Substring(0, 1) + "." + LastName;
                    else
                        EmailUserId = FirstName + "." + MiddleName + "." + LastName;

                    parameters.Clear();
                    parameters.Add("EmailUserID", EmailUserId);
                    Exists = _netMailRepository.ExecuteReturnBoolSP("USP_EmailUserID_SEL", parameters);
                }
                // Third candidate adds the suffix. Middle "Robert" and suffix "Jr" give
                // "John.R.Smith.Jr". A one-character or missing middle name gives "John.Smith.Jr",
                // without the initial.
                if (!Exists && !string.IsNullOrEmpty(Suffix))
                {
                    if (!string.IsNullOrEmpty(MiddleName))
                    {
                        if (MiddleName.Trim().Length > 1)
                            EmailUserId = FirstName + "." + MiddleName.Substring(0, 1) + "." + LastName + "." + Suffix;
                        else
                            EmailUserId = FirstName + "." + LastName + "." + Suffix;
                    }
                    else
                        EmailUserId = FirstName + "." + LastName + "." + Suffix;

                    parameters.Clear();
                    parameters.Add("EmailUserID", EmailUserId);
                    Exists = _netMailRepository.ExecuteReturnBoolSP("USP_EmailUserID_SEL", parameters);
                }
                // Numbered fallback. It only stops when the stored procedure returns true or
                // throws, and there is no upper bound on Counter.
                while (!Exists)
                {

                    //otherwise loop with counter to create a unique one
                    parameters.Clear();
                    // "D2" pads to at least two digits: Counter 1 gives "John.Smith01", 9 gives
                    // "John.Smith09", and 100 gives "John.Smith100". The middle name and suffix
                    // are never part of the numbered forms.
                    EmailUserId = FirstName + "." + LastName + Counter.ToString("D2");
                    parameters.Add("EmailUserID", EmailUserId);
                    Exists = _netMailRepository.ExecuteReturnBoolSP("USP_EmailUserID_SEL", parameters);
                    Counter++;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "LogOnId", LogOnId
                    , "FirstName", FirstName, "LastName", LastName, "MiddleName", MiddleName, "Suffix", Suffix));
                // Clearing the value has no effect on the result, because the exception is
                // rethrown straight away.
                EmailUserId = string.Empty;
                throw;
            }

            return EmailUserId;
        }
        #endregion CreateEmailAddress

        #region CreateMailUser
        public int CreateMailUser(Personnel person, string ConnectString)
        {
            // ConnectString is never used to connect; it only appears in the error trace. The work
            // goes through the single-argument overload, which already catches its own exceptions
            // and returns 2, so -1 here only appears if that overload throws anyway.
            int retVal = -1;

            try
            {
                // Delegates with the person's own agency code and the system from the command
                // line.
                retVal = CreateMailUser(person);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "person", person.ToString(), "ConnectString", ConnectString));
            }

            return retVal;
        }

        public int CreateMailUser(Personnel person)
        {
            // Wrapper result codes: -1, 0 or 1 come from the three-argument overload, and 2 means
            // an exception escaped it.
            int retVal = -1;

            try
            {
                // Uses person.AgencyCode rather than the command-line agency, so each person is
                // filed under their own agency's organization.
                retVal = CreateMailUser(person, person.AgencyCode, _cmdLine.System);
            }
            catch (Exception ex)
            {
                // In practice rarely reached, because the three-argument overload catches and logs
                // its own exceptions and returns -1.
                retVal = 2;
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "person", person.ToString()));
            }

            return retVal;
        }

        public int CreateMailUser(Personnel person, string Agency, string system)
        {
            // Return codes: -1 means the login is invalid, or some step failed or threw, including
            // the invalid-agency exceptions below; 0 means a mapping with a user GUID already
            // existed; 1 means a mailbox, mapping and legacy email were all saved.
            int retVal = -1;
            Guid MailUserId = Guid.Empty;
            Guid MailboxId = Guid.Empty;
            string EmailUserId = string.Empty;
            Guid OrganizationId = Guid.Empty;
            List<Personnel> personDetails = new List<Personnel>();
            MailMapping userMapping = null;

            try
            {
                // An invalid login returns -1 without any trace event.
                if (_loginValid)
                {
                    // The lookup is by officer, system and agency, with an empty logon ID. If the
                    // command line had no officer ID, this call also fills it from the mapping it
                    // finds.
                    userMapping = GetUserMailMapping(person.OfficerID, system, Agency);
                    if (userMapping is null)
                    {
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "No user mapping found for officerID: " + person.OfficerID, "ParamAgency", "<" + Agency + ">", "Param System", "<" + system + ">"));
                        userMapping = new MailMapping(); //Create an empty class
                    }

                    // A mapping that already has a GUID counts as an existing user and returns 0
                    // without touching the mailbox.
                    if (string.IsNullOrEmpty(userMapping.UserGuid))
                    {
                        /*
                         * We need to ensure that each User has only one user_guid 
                         * so we must find each UserId by logonId
                         */
                        MailUserId = GetMailUserId(person.LogonId);

                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "UserID Guid returned from GetMailUserId: " + MailUserId.ToString(), "ParamLogOnID", "<" + person.LogonId + ">"));

                        // No mail user exists for this logon yet. Creating one makes sure a logon
                        // that spans several systems shares one user GUID.
                        if (MailUserId == Guid.Empty)
                        {
                            //Need to create a new user and user mapping for new user
                            string NewUserId = CreateUser(person);
                            TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "NewUser GUID returned from CreateUser: " + NewUserId, "ParamAgency", "<" + Agency + ">", "Param System", "<" + system + ">"));

                            // The organization is resolved after CreateUser and created when it is
                            // missing. CreateOrganization only registers it in the mail database;
                            // nothing here links it to the agency code.
                            Guid OrgId = GetAgencyOrganization(Agency, system);

                            if (OrgId == Guid.Empty)
                            {
                                /*
                                 * Not found, the create organization
                                 */
                                OrgId = CreateOrganization(Agency, Agency, system);
                            }
                            // If CreateUser returned an empty ID, userMapping stays the empty one
                            // from above, with no UserGuid. Any later mailbox creation then fails,
                            // and the method returns -1.
                            if (NewUserId != string.Empty)
                            {
                                userMapping = new MailMapping(NewUserId, person.LogonId, person.OfficerID, system, OrgId.ToString());
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}", "Trace Message", "NewUser GUID is not empty: " + NewUserId, "Param OrganizationID", "<" + OrgId.ToString() + ">"));
                            }
                        }
                        else
                        {
                            //Get the OrganizatonId value by Agency/System
                            Guid Id = GetAgencyOrganization(Agency, system);

                            // An existing mail user is mapped to the organization for this agency
                            // and system. If that organization is not found, Id is Guid.Empty,
                            // which the check just below rejects.
                            userMapping = new MailMapping(MailUserId.ToString(), person.LogonId, person.OfficerID, system, Id.ToString());
                        }

                        /*
                         * Need to verify your Organization is valid .... some people slip through the cracks
                         * Officers with invalid Agency Codes and licensed mail will be inactivated
                         * This is very important if the officer has legacy mail, as the mail Cannot be converted without a valid Organization
                         */
                        string OrgText = userMapping.OrganizationId;
                        Guid OrgGUID = Guid.Empty;
                        // An organization ID equal to the text of Guid.Empty means the agency code
                        // has no organization for this system. Both branches throw, and the outer
                        // catch turns that into -1. The message differs only in whether
                        // UserHasEmail reports existing legacy mail.
                        if (OrgText == OrgGUID.ToString())
                        {
                            /*
                             * if there is a bad agency code and have legacy mail,/Throw an exception!!
                             */
                            if (UserHasEmail(person))
                            {
                                throw new Exception("ID '" + person.OfficerID + "' has an invalid Agency Code for " + system + ". Because this user also has Mail the conversion cannot be completed. Please assign '" + person.OfficerID + "' a correct Agency Code and re-run the conversion.");
                            }
                            else
                            {
                                throw new Exception("ID '" + person.OfficerID + "' has an invalid Agency Code for " + system + ".");
                            }
                        }

                        // The address is generated only after the organization has been confirmed
                        // valid. CreateEmailUserID either returns a candidate or throws, so the
                        // empty check below covers only a generator that returned empty.
                        EmailUserId = CreateEmailUserID(person.LogonId, person.FirstName, person.LastName, person.MiddleName, person.SuffixName);
                        if (EmailUserId == string.Empty)
                        {
                            throw new Exception("Could not create a valid Email Address for User: " + person.OfficerID);
                        }
                        // Creates the mailbox, which also sets its agency folders. Guid.Empty
                        // comes back if the insert returned nothing or no folder update reported
                        // success.
                        MailboxId = CreateUserMailbox(person, userMapping.UserGuid, EmailUserId, userMapping.OrganizationId);

                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Trace Message", "CreateUserMailbox: " + userMapping.UserGuid, "MailboxId", "<" + MailboxId.ToString() + ">", "EmailUserID", "<" + EmailUserId + ">"));

                        // The mapping is saved only once the mailbox exists. A failed mailbox
                        // leaves no mapping behind, so a later run sees no UserGuid and tries
                        // again.
                        if (userMapping.UserGuid != "" && MailboxId != Guid.Empty)
                        {
                            TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "if (userMapping.UserGuid != '' && MailboxId != Guid.Empty) is True"));
                            if (SaveMailUserMapping(userMapping))
                            {
                                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "SaveMailUserMapping is True"));
                                if (SaveLegacyUserEmail(person.LogonId, EmailUserId))
                                {
                                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1}", "Trace Message", "SaveLegacyUserEmail is True"));
                                    // Reached only if the mapping is saved and the new address is
                                    // written back to the legacy personnel record. If either step
                                    // fails, the result is -1 even though the mailbox already
                                    // exists.
                                    retVal = 1;   // new user.
                                }
                            }
                        }
                    }
                    else
                    {
                        // Code 0: the mapping already had a user GUID, so nothing was created or
                        // updated.
                        retVal = 0; // existing user
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "person", person.ToString(), "Agency", Agency, "system", system));
            }

            return retVal;
        }

        public int CreateInterfaceUser(Personnel person, string Agency, string system)
        {

            // Return codes: -1 means the login is invalid or some step failed or threw; 1 means a
            // new interface mailbox and mapping were created, or an existing interface user was
            // updated; 2 means the update of an existing user reported failure.
            int retVal = -1;
            Guid MailUserId = Guid.Empty;
            Guid MailboxId = Guid.Empty;
            string EmailUserId = string.Empty;
            Guid OrganizationId = Guid.Empty;
            List<Personnel> personDetails = new List<Personnel>();
            MailMapping userMapping = null;

            try
            {
                if (_loginValid)
                {
                    /*
                     * See if user already has Guid for mail user
                     */
                    userMapping = GetUserMailMapping(person.OfficerID, system, Agency);
                    if (userMapping is null)
                    {
                        //no user found
                        userMapping = new MailMapping(); //Create an empty class
                    }
                    // Unlike CreateMailUser, this tests for an empty string exactly rather than
                    // IsNullOrEmpty. Which branch runs therefore depends on how MailMapping
                    // initialises UserGuid.
                    if (userMapping.UserGuid == string.Empty)
                    {
                        /*
                         * We need to ensure that each User has only one user_guid 
                         * so we must find each UserId by logonId
                         */

                        MailUserId = GetMailUserId(person.LogonId);

                        // Apart from the address and the error text, the path from here to the
                        // organization check is the same as in CreateMailUser.
                        if (MailUserId == Guid.Empty)
                        {
                            //Need to create a new user and user mapping for new user
                            string NewUserId = CreateUser(person);

                            Guid OrgId = GetAgencyOrganization(Agency, system);

                            if (OrgId == Guid.Empty)
                            {
                                /*
                                 * Not found, the create organization
                                 */
                                OrgId = CreateOrganization(Agency, Agency, system);
                            }

                            if (NewUserId != string.Empty)
                            {
                                userMapping = new MailMapping(NewUserId, person.LogonId, person.OfficerID, system, OrgId.ToString());
                            }
                        }
                        else
                        {
                            //Get the OrganizatonId value by Agency/System
                            Guid Id = GetAgencyOrganization(Agency, system);

                            userMapping = new MailMapping(MailUserId.ToString(), person.LogonId, person.OfficerID, system, Id.ToString());
                        }

                        /*
                         * Need to verify your Organization is valid .... some people slip through the cracks
                         * Officers with invalid Agency Codes and licensed mail will be inactivated
                         * This is very important if the officer has legacy mail, as the mail Cannot be converted without a valid Organization
                         */
                        string OrgText = userMapping.OrganizationId;
                        Guid OrgGUID = Guid.Empty;
                        // For interface users the invalid-agency case always throws the same
                        // message, without checking for legacy mail. The outer catch turns it into
                        // -1.
                        if (OrgText == OrgGUID.ToString())
                        {
                            
                            throw new Exception("Interface ID '" + person.OfficerID + "' has an invalid Agency Code for " + system + ".");
                            
                        }

                        // The address is the logon ID without its first character: "XJOBS" gives
                        // "JOBS". A logon ID of length 0 makes Substring throw, which the outer
                        // catch turns into -1. No uniqueness check is made here.
                        EmailUserId =  person.LogonId.Substring(1, person.LogonId.Length - 1);
                        MailboxId = CreateUserMailbox(person, userMapping.UserGuid, EmailUserId, userMapping.OrganizationId);

                        if (userMapping.UserGuid != "" && MailboxId != Guid.Empty)
                        {
                            if (SaveMailUserMapping(userMapping))
                            {
                                retVal = 1;   // new user.
                            }
                        }
                    }
                    else if (UpdateInterfaceUser(person, userMapping) == true)
                    {
                        retVal = 1; // updated interface user.
                    }
                    else
                    {
                        // Reached when UpdateInterfaceUser returned false for a user that already
                        // had a mapping. It is traced as a warning and reported as code 2.
                        TS.TraceEvent(TraceEventType.Warning, 2, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", "Failed to Update InterfaceUser ", "userMapping", userMapping.ToString(), "person", person.ToString(), "Agency", Agency, "system", system));
                        retVal = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "person", person.ToString(), "Agency", Agency, "system", system));
            }
            return retVal;
        }


        /// <summary>
        /// Private wrapper that uses the person's own agency code and the command-line system. It
        /// maps an exception escaping the public overload to 2.
        /// </summary>
        private int CreateInterfaceUser(Personnel person)
        {
            int retVal = -1;

            try
            {              
                retVal = CreateInterfaceUser(person, person.AgencyCode, _cmdLine.System);
            }
            catch (Exception ex)
            {
                retVal = 2;
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "person", person.ToString()));
            }

            return retVal;
        }

        /// <summary>
        /// Points one mailbox at one agency folder through USP_MailboxAgencyFld_UPD. modifiedUserId
        /// only appears in the error trace.
        /// </summary>
        private bool UpdateMailboxAgencyFolder(Guid MailboxID, Guid AgencyFolderId, Guid modifiedUserId)
        {
            Dictionary<String, Object> param = new Dictionary<String, Object>();
            bool retVal = false;

            try
            {
                param.Add("MailboxId", MailboxID.ToString());
                param.Add("AgencyFolderID", AgencyFolderId.ToString());

                // Returns the stored procedure's success flag. Exceptions are logged and rethrown,
                // which aborts the folder loop in UpdateMailboxAgencyFolders.
                retVal = _netMailRepository.ExecuteSuccessSP("USP_MailboxAgencyFld_UPD", param);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "MailboxID", MailboxID, "AgencyFolderId", AgencyFolderId, "modifiedUserId", modifiedUserId));
                throw;
            }

            return (retVal);
        }

        /// <summary>
        /// Links a new mailbox to every agency folder of its organization. The return value
        /// reflects only the last folder updated.
        /// </summary>
        private bool UpdateMailboxAgencyFolders(Guid MailboxId, Guid OrganizationId, Guid modifiedUserId)
        {
            Dictionary<String, Object> param = new Dictionary<String, Object>();
            bool retVal = false;

            try
            {
                // The literal text "null" is passed for every filter except the organization.
                param.Add("MbFolderMasterID", "null");
                param.Add("OrganizationID", OrganizationId.ToString());
                param.Add("MbFolderID_Parent", "null");
                param.Add("FolderType", "null");
                param.Add("Status", "null");

                // ds.Tables[0] is assumed to exist whenever ds is non-null. Column 0 of each row
                // must hold a Guid, because of the cast below, and column 2 must be non-null for
                // the row to count.
                DataSet ds = _netMailRepository.FetchDatasetSP("USP_MbFolderMaster_SEL", param);
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Rows whose third column is DBNull are skipped. With three rows where the
                        // second is null, two updates run, and the method returns the result of
                        // the third row's update. With no qualifying rows it returns false, which
                        // makes CreateUserMailbox report Guid.Empty.
                        if (row[2] != System.DBNull.Value)
                        {
                            retVal = UpdateMailboxAgencyFolder(MailboxId, (Guid)row[0], modifiedUserId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "MailboxID", MailboxId, "OrganizationId", OrganizationId, "modifiedUserId", modifiedUserId));
                throw;
            }

            return (retVal);
        }
        #endregion CreateMailUser

        #region GetUserMailMapping
        /// <summary>
        /// Looks up the mapping for the caller's own logon, officer, system and agency as parsed
        /// from the command line.
        /// </summary>
        public MailMapping GetUserMailMapping()
        {
            MailMapping retVal = null;
            try
            {
                // Uses the four-argument overload, so both the logon ID and the officer ID are
                // sent to usp_GetMailUserMap.
                retVal = GetUserMailMapping(_cmdLine.LogonID, _cmdLine.OfficerID, _cmdLine.System, _cmdLine.AgencyCode);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Lookup by officer only: the logon ID is sent as an empty string.
        /// </summary>
        public MailMapping GetUserMailMapping(string OfficerId, string System, string AgencyCode)
        {
            MailMapping retVal = null;
            try
            {
                retVal = GetUserMailMapping(string.Empty, OfficerId, System, AgencyCode);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "OfficerId", OfficerId, "System", System, "AgencyCode", AgencyCode));
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Returns null when the dataset is null or has no rows. Otherwise it maps the first row
        /// only: column 0 is the user GUID, then logon, officer, system and organization.
        /// </summary>
        public MailMapping GetUserMailMapping(string LogOnId, string OfficerId, string System, string AgencyCode)
        {
            MailMapping retVal = null;

            try //to setup a dictionary of the parameters to Sp/fetch Database
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("LogOnID", LogOnId);
                parameters.Add("OfficerId", OfficerId);
                // Null System or AgencyCode makes ToUpper throw, and the exception is logged and
                // rethrown. Both are upper-cased, so lookups are not case-sensitive on the
                // caller's side.
                parameters.Add("System", System.ToUpper());
                parameters.Add("AgencyCode", AgencyCode.ToUpper());

                DataSet ds = _commonRepository.FetchDatasetSP("usp_GetMailUserMap", parameters);
                if (ds != null)
                {
                    // If the procedure returns several rows, only the first is used.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        retVal = new MailMapping();
                        retVal.UserGuid = ds.Tables[0].Rows[0][0].ToString();
                        retVal.LogonId = ds.Tables[0].Rows[0][1].ToString();
                        retVal.OfficerId = ds.Tables[0].Rows[0][2].ToString();
                        retVal.System = ds.Tables[0].Rows[0][3].ToString();
                        retVal.OrganizationId = ds.Tables[0].Rows[0][4].ToString();
                        // Side effect: when the command line had no officer ID, the first mapping
                        // found supplies it. GetMailSecurity then uses it, even if that mapping
                        // was for another officer.
                        if (_cmdLine.OfficerID == string.Empty)
                        {
                            _cmdLine.OfficerID = retVal.OfficerId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "LogOnId", LogOnId, "OfficerId", OfficerId, "System", System, "AgencyCode", AgencyCode));
                throw;
            }

            return retVal;
        }

        #endregion GetUserMailMapping

        #region Mail Database Obtain and Set
        /// <summary>
        /// Inserts a mail database user keyed by officer ID and returns the new user ID string from
        /// USP_User_INS.
        /// </summary>
        private String CreateUser(Personnel person)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            String UserId = string.Empty;

            try
            {
                parameters.Add("UserName", person.OfficerID);
                parameters.Add("LastName", person.LastName);
                parameters.Add("FirstName", person.FirstName);
                parameters.Add("MiddleName", person.MiddleName);
                parameters.Add("NamePrefix", person.PrefixName);
                parameters.Add("NameSuffix", person.SuffixName);
                // Status "1" when UserHasEmailAccess is true and "2" otherwise. A person whose
                // WorkStatus is "I" therefore always gets "2" without the security database being
                // queried.
                if (UserHasEmailAccess(person)) // set to inactive if no Email access
                {
                    parameters.Add("Status", "1");
                }
                else
                {
                    parameters.Add("Status", "2"); // inactive
                }
                // Fallback for the modifying user. If _mailUserId is empty, for example after
                // GetMailUserId found no user for the person being created, the cached system user
                // ID is fetched once and copied into _mailUserId.
                if (_mailUserId == string.Empty)
                {
                    if (_systemUserId == string.Empty)
                    {
                        _systemUserId = GetSystemUserID();
                    }
                    _mailUserId = _systemUserId;
                }
                parameters.Add("ModifiedUser", _mailUserId);
                // The returned ID is passed back unchanged. An empty string is how callers detect
                // that the insert produced no user.
                UserId = _netMailRepository.ExecuteReturnStringSP("USP_User_INS", parameters);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "Person", person.ToString()));
                throw;
            }

            return UserId;
        }

        /// <summary>
        /// Inserts the mailbox through USP_MailUser_INS and then links it to the organization's
        /// agency folders. It returns the mailbox GUID only if both steps succeed, and Guid.Empty
        /// otherwise.
        /// </summary>
        private Guid CreateUserMailbox(Personnel person, String UserId, String emailUserId, String organizationId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            Guid MailboxId = Guid.Empty;

            try
            {
                parameters.Add("UserId", UserId);
                parameters.Add("LastName", person.LastName);
                parameters.Add("FirstName", person.FirstName);
                parameters.Add("MiddleName", person.MiddleName);
                parameters.Add("NamePrefix", person.PrefixName);
                parameters.Add("NameSuffix", person.SuffixName);
                parameters.Add("EmailUserID", emailUserId);
                parameters.Add("OrganizationId", organizationId);
                parameters.Add("AgencyCode", person.AgencyCode);
                if (UserHasEmailAccess(person)) // set to inactive if no Email access
                {
                    parameters.Add("Status", "1");
                }
                else
                {
                    parameters.Add("Status", "2"); // inactive
                }
                // The same fallback for the modifying user as in CreateUser. The GUID parse
                // further down also requires _mailUserId to hold a valid GUID.
                if (_mailUserId == string.Empty)
                {
                    if (_systemUserId == string.Empty)
                    {
                        _systemUserId = GetSystemUserID();
                    }
                    _mailUserId = _systemUserId;
                }

                parameters.Add("ModifiedUser", _mailUserId);
                String mailbox = _netMailRepository.ExecuteReturnStringSP("USP_MailUser_INS", parameters);

                TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1} ", "Trace Message", "Return value of mailbox GUID : " + mailbox));

                // An empty result means the insert failed. A non-empty value that is not a GUID,
                // or an organizationId that is not one, makes the Guid constructor throw, and the
                // exception is rethrown from the catch.
                if (mailbox != string.Empty)
                {
                    TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1} ", "Trace Message", "if (mailbox != string.Empty) = true"));
                    // The mailbox row already exists at this point. A false folder update still
                    // returns Guid.Empty, so the caller neither saves the mapping nor reports
                    // success.
                    if (UpdateMailboxAgencyFolders(new Guid(mailbox), new Guid(organizationId), new Guid(_mailUserId)))
                    {
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1} ", "Trace Message", "if (UpdateMailboxAgencyFolders = true"));
                        MailboxId = new Guid(mailbox); ;
                    }
                    else
                    {
                        TS.TraceEvent(TraceEventType.Information, 2, string.Format("{0}:{1} ", "Trace Message", "if (UpdateMailboxAgencyFolders = false"));
                        MailboxId = Guid.Empty;
                    }
                }
                else //Mailbox errored
                {
                    MailboxId = Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "Person", person.ToString(), "UserId", UserId
                    , "emailUserId", emailUserId, "organizationId", organizationId));
                throw;
            }

            return MailboxId;
        }

        /// <summary>
        /// Interface variant of CreateUserMailbox. It sends no middle name, prefix, suffix or
        /// status, and inserts through USP_InterfaceUser_INS, then links the mailbox to the agency
        /// folders in the same way.
        /// </summary>
        private Guid CreateInterfaceUserMailbox(Personnel person, String UserId, String emailUserId, String organizationId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            Guid MailboxId = Guid.Empty;

            try
            {
                parameters.Add("UserId", UserId);
                parameters.Add("LastName", person.LastName);
                parameters.Add("FirstName", person.FirstName);
                parameters.Add("EmailUserID", emailUserId);
                parameters.Add("OrganizationId", organizationId);
                parameters.Add("AgencyCode", person.AgencyCode);

                if (_mailUserId == string.Empty)
                {
                    if (_systemUserId == string.Empty)
                    {
                        _systemUserId = GetSystemUserID();
                    }
                    _mailUserId = _systemUserId;
                }

                parameters.Add("ModifiedUser", _mailUserId);
                // As in CreateUserMailbox, an empty result means failure, and a non-GUID result
                // makes the Guid constructor throw.
                String mailbox = _netMailRepository.ExecuteReturnStringSP("USP_InterfaceUser_INS", parameters);
                if (mailbox != string.Empty)
                {
                    if (UpdateMailboxAgencyFolders(new Guid(mailbox), new Guid(organizationId), new Guid(_mailUserId)))
                    {
                        MailboxId = new Guid(mailbox);
                    }
                    else
                    {
                        MailboxId = Guid.Empty;
                    }
                }
                else //Mailbox errored
                {
                    MailboxId = Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "Person", person.ToString(), "UserId", UserId
                    , "emailUserId", emailUserId, "organizationId", organizationId));
                throw;
            }

            return MailboxId;
        }

        /// <summary>
        /// Updates an existing interface user through USP_InterfaceUser_UPD. The user and
        /// organization come from the mapping, and the name and agency come from the person.
        /// </summary>
        private bool UpdateInterfaceUser(Personnel person, MailMapping userMap)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            bool success = false;

            try
            {
                parameters.Add("UserId", userMap.UserGuid);
                parameters.Add("LastName", person.LastName);
                parameters.Add("FirstName", person.FirstName);
                // The address is derived the same way as in CreateInterfaceUser, by dropping the
                // first character of the logon ID, so an update keeps the created address
                // consistent.
                parameters.Add("EmailUserID", person.LogonId.Substring(1, person.LogonId.Length - 1));
                parameters.Add("OrganizationId", userMap.OrganizationId);
                parameters.Add("AgencyCode", person.AgencyCode);
                // The same modifying-user fallback as in the create methods.
                if (_mailUserId == string.Empty)
                {
                    if (_systemUserId == string.Empty)
                    {
                        _systemUserId = GetSystemUserID();
                    }
                    _mailUserId = _systemUserId;
                }

                parameters.Add("ModifiedUser", _mailUserId);
                success = _netMailRepository.ExecuteSuccessSP("USP_InterfaceUser_UPD", parameters);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return success;
        }

        /// <summary>
        /// Writes the generated address back to the personnel database for this logon. Exceptions
        /// are not caught here, so they reach the caller's catch.
        /// </summary>
        private bool SaveLegacyUserEmail(string LogOnId, string EmailAddress)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("LogOnId", LogOnId);
            parameters.Add("EmailUserID", EmailAddress);
            return _personnelRepository.ExecuteSuccessSP("USP_FFcodesEmailUserID_UPD", parameters);
        }

        /// <summary>
        /// Inserts or replaces the logon, officer, system and organization mapping for a user GUID
        /// in the common database. UpdateLegacyUser reuses it when only the logon ID changed.
        /// </summary>
        private bool SaveMailUserMapping(MailMapping map)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("UserId", map.UserGuid);
            parameters.Add("LogOnId", map.LogonId);
            parameters.Add("OfficerId", map.OfficerId);
            parameters.Add("System", map.System);
            parameters.Add("OrganizationID", map.OrganizationId);

            return _commonRepository.ExecuteSuccessSP("usp_MapMailUser", parameters);
        }

        /// <summary>
        /// Reads the mail user for a user and organization pair. Column order is fixed: 0 is the
        /// user GUID, 8 is the organization GUID and 9 is an Int32 status.
        /// </summary>
        private MailUser GetMailUser(Guid UserId, Guid OrganizationId)
        {
            Dictionary<String, Object> param = new Dictionary<String, Object>();
            param.Add("UserId", UserId.ToString());
            param.Add("OrganizationId", OrganizationId.ToString());

            DataSet ds = _netMailRepository.FetchDatasetSP("USP_MailUser_SEL", param);
            // A non-null dataset with no rows makes Rows[0] throw, and that exception is not
            // caught here. A null dataset returns an empty MailUser instead.
            if (ds != null)
            {
                return new MailUser
                           {
                               UserId = new Guid(ds.Tables[0].Rows[0][0].ToString()),
                               DisplayName = ds.Tables[0].Rows[0][1].ToString(),
                               LastName = ds.Tables[0].Rows[0][2].ToString(),
                               FirstName = ds.Tables[0].Rows[0][3].ToString(),
                               MiddleName = ds.Tables[0].Rows[0][4].ToString(),
                               Prefix = ds.Tables[0].Rows[0][5].ToString(),
                               Suffix = ds.Tables[0].Rows[0][6].ToString(),
                               EmailUserId = ds.Tables[0].Rows[0][7].ToString(),
                               OrganizationId = new Guid(ds.Tables[0].Rows[0][8].ToString()),
                               Status = (Int32)ds.Tables[0].Rows[0][9]
                           };
            }
            // The empty MailUser keeps its default values, and UpdateLegacyUser then overwrites
            // the fields it cares about.
            return new MailUser();
        }

        /// <summary>
        /// Writes every field of the mail user back through USP_MailUser_UPD. Unlike the other
        /// writers, it uses the key ModifiedUserID.
        /// </summary>
        private bool UpdateMailUser(MailUser mail, string agency)
        {
            Dictionary<string, Object> param = new Dictionary<string, Object>();

            param.Add("UserId", mail.UserId.ToString());
            param.Add("LastName", mail.LastName);
            param.Add("FirstName", mail.FirstName);
            param.Add("MiddleName", mail.MiddleName);
            param.Add("NamePrefix", mail.Prefix);
            param.Add("NameSuffix", mail.Suffix);
            param.Add("EmailUserID", mail.EmailUserId);
            param.Add("OrganizationId", mail.OrganizationId.ToString());
            // The agency code is cut to its first three characters and upper-cased: "abcd" becomes
            // "ABC", and "ab" stays "AB" and becomes "AB". A null agency throws.
            if (agency.Length > 3)
            {
                agency = agency.Substring(0, 3);
            }
            param.Add("AgencyCode", agency.ToUpper());
            param.Add("Status", mail.Status.ToString());
            if (_mailUserId == string.Empty)
            {
                if (_systemUserId == string.Empty)
                {
                    _systemUserId = GetSystemUserID();
                }
                _mailUserId = _systemUserId;
            }
            // _mailUserId is filled through the same system-user fallback as the create methods
            // before it is sent.
            param.Add("ModifiedUserID", _mailUserId);
            return _netMailRepository.ExecuteSuccessSP("USP_MailUser_UPD", param);
            
        }

        

        /// <summary>
        /// Syncs an officer's legacy details into their mail user. It returns false when the agency
        /// has no organization or the officer has no mapping. PorF is only written to the error
        /// trace.
        /// </summary>
        public bool UpdateLegacyUser(string LogonId, string OfficerId, string System, string LastName,
                                      string FirstName, string MiddleName, string NamePrefix,
                                      string NameSuffix, string Agency, string PorF, int Status, string EmailUserId)
        {
            Dictionary<string, Object> param = new Dictionary<string, Object>();
            bool success = false;
            Guid Organization = Guid.Empty;
            bool UpdateEmail = false;

            try
            {
                /*
                 * Get Organization Id First
                 */
                Organization = GetAgencyOrganization(Agency, System);

                // Nothing is updated for an agency that has no organization yet; this method does
                // not create one.
                if (Organization != Guid.Empty)
                {
                    /*
                     * Get Mail User Mapping
                     */
                    MailMapping userMap = GetUserMailMapping(OfficerId, System, Agency);

                    // A null mapping, or one without a user GUID, means the officer has no mail
                    // user, and the method returns false.
                    if (userMap != null && string.IsNullOrEmpty(userMap.UserGuid) == false)
                    {
                        // A changed logon ID is saved to the mapping first. Its result is
                        // overwritten later by UpdateMailUser, so a failed mapping save is not
                        // reflected in the return value.
                        if (userMap.LogonId != LogonId)
                        {
                            /*
                             * Maintain LogonID
                             */
                            userMap.LogonId = LogonId;
                            // The mapping keeps its stored system and organization; only LogonId
                            // changes before it is re-saved.
                            success = SaveMailUserMapping(userMap);
                        }

                        /*
                         * Get the current data t use for updating
                         */
                        MailUser mail = GetMailUser(new Guid(userMap.UserGuid), Organization);

                        /*
                         * Assign Updates
                         */
                        mail.LastName = LastName;
                        // The name fields are replaced with the caller's values, including null or
                        // empty ones; they are not merged with the stored values.
                        mail.FirstName = FirstName;
                        mail.MiddleName = MiddleName;
                        mail.Prefix = NamePrefix;
                        mail.Suffix = NameSuffix;
                        // With no address supplied, either a new one is generated when the mail
                        // user has none, or the existing one is kept. In both cases it is written
                        // back to the legacy personnel record.
                        if (string.IsNullOrEmpty(EmailUserId))
                        {

                            // For example, for a mail user with no address, FirstName "Ann",
                            // LastName "Lee", no middle name and no suffix, the first candidate
                            // tried is "Ann.Lee".
                            if (string.IsNullOrEmpty(mail.EmailUserId))
                            {
                                UpdateEmail = true; // create a new Email
                                EmailUserId = CreateEmailUserID(LogonId, FirstName, LastName, MiddleName, NameSuffix);
                                mail.EmailUserId = EmailUserId;
                            }
                            else
                            {
                                // Keeps the stored address and still flags it for the legacy
                                // write, so the personnel record is brought in line with the mail
                                // database.
                                EmailUserId = mail.EmailUserId;
                                UpdateEmail = true; // update the LegacyUser email address
                            }
                        }
                        else if (EmailUserId != mail.EmailUserId)
                        {
                            // An explicitly supplied address replaces the stored one, but it is
                            // not written back to the legacy personnel record.
                            mail.EmailUserId = EmailUserId;
                        }
                        // The organization found for the agency always replaces the stored one,
                        // and the caller's Status replaces the stored status.
                        mail.OrganizationId = Organization;
                        mail.Status = Status;

                        // success now reflects the mail user update alone, unless the legacy email
                        // step below replaces it.
                        success = UpdateMailUser(mail, Agency);
                        // When the legacy email is written, its outcome alone decides the result.
                        // A failed UpdateMailUser followed by a successful legacy write still
                        // returns true.
                        if (UpdateEmail)
                        {
                            if (SaveLegacyUserEmail(LogonId, EmailUserId))  //save it here
                            {
                                success = true;
                            }
                            else
                            {
                                success = false; // something went wrong, could not save new email into legacy
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}  {12}:{13}  {14}:{15}  {16}:{17}", "Error Message", ex.Message, "LogonId", LogonId, "OfficerId", OfficerId, "System", System
    , "Name", string.Format("{0}, {1} {2} {3} {4}", LastName, FirstName, MiddleName, NamePrefix, NameSuffix), "Agency", Agency, "PorF", PorF, "Status", Status, "EmailUserId", EmailUserId));
                throw;
            }

            return success;
        }


        #endregion Mail Database

        #region Legacy Database Get
        /// <summary>
        /// Reads every system folder from the system database. Column 0 is the code and column 1
        /// the description, both trimmed, and column 2 gives the status.
        /// </summary>
        public List<LegacyFolder> GetLegacyFolders()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<LegacyFolder> folders = new List<LegacyFolder>();

            try
            {
                //Get FolderMasters
                DataSet ds = _systemRepository.FetchDatasetSP("usp_GetSystemFolders");
                // A null dataset gives an empty list rather than an error.
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        LegacyFolder f = new LegacyFolder();
                        f.Code = row[0].ToString().Trim();
                        f.Description = row[1].ToString().Trim();
                        // Only an exact "A" counts as active (status 1). Any other value,
                        // including lowercase "a", blank or DBNull, becomes inactive (status 2).
                        if (row[2].ToString() != "A")
                        {
                            f.Status = 2;     // inactive
                        }
                        else
                        {
                            f.Status = 1;     // active
                        }
                        folders.Add(f);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return folders;
        }

        /// <summary>
        /// Same shape as GetLegacyFolders, for system groups.
        /// </summary>
        public List<LegacyGroup> GetLegacyGroups()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<LegacyGroup> groups = new List<LegacyGroup>();

            try
            {
                //Get Groupss
                DataSet ds = _systemRepository.FetchDatasetSP("usp_GetSystemGroups");
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        LegacyGroup g = new LegacyGroup();
                        g.Code = row[0].ToString().Trim();
                        g.Description = row[1].ToString().Trim();
                        // As with folders, only "A" maps to 1 and anything else maps to 2.
                        if (row[2].ToString() != "A")
                        {
                            g.Status = 2;     // inactive
                        }
                        else
                        {
                            g.Status = 1;     // active
                        }
                        groups.Add(g);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return groups;
        }

        /// <summary>
        /// Reads every system user from the personnel database and then loads each user's group
        /// codes from the legacy mail database, one query per user.
        /// </summary>
        public List<Personnel> GetLegacyUsers()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<Personnel> users = new List<Personnel>();
            Personnel officer = null;

            try
            {
                //Get Users
                DataSet ds = _personnelRepository.FetchDatasetSP("usp_GetSystemUsers");
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Column order is not alphabetical: 3 is the last name and 4 the first
                        // name, so those two reads are not in column order.
                        officer = new Personnel();
                        officer.OfficerID = row[0].ToString().Trim();
                        officer.LogonId = row[1].ToString().Trim();
                        officer.PrefixName = row[2].ToString().Trim();
                        // Assumes the dataset has at least nine columns, 0 to 8; a shorter row
                        // throws, and the exception is rethrown.
                        officer.FirstName = row[4].ToString().Trim();
                        officer.MiddleName = row[5].ToString().Trim();
                        officer.LastName = row[3].ToString().Trim();
                        officer.SuffixName = row[6].ToString().Trim();
                        officer.AgencyCode = row[7].ToString().Trim();
                        officer.WorkStatus = row[8].ToString().Trim();

                        //Get Groups
                        parameters.Clear();
                        // The same parameter dictionary is cleared and reused for every user. The
                        // group lookup is keyed by officer ID.
                        parameters.Add("ID", officer.OfficerID);
                        DataSet ds1 = _legacyMailRepository.FetchDatasetSP("usp_GetUserGroups", parameters);
                        if (ds1 != null)
                        {
                            foreach (DataRow row1 in ds1.Tables[0].Rows)
                            {
                                officer.Groups.Add(row1[0].ToString().Trim());
                            }
                        }

                        users.Add(officer);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return users;
        }

        /// <summary>
        /// Reads every legacy message header. The system argument is not sent to the database; it
        /// is only stamped on each message.
        /// </summary>
        public List<LegacyMessage> GetLegacyMessages(string system)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<LegacyMessage> messages = new List<LegacyMessage>();
            LegacyMessage message = null;

            try
            {
                //Get Messages
                DataSet ds = _legacyMailRepository.FetchDatasetSP("usp_GetSystemMessages");
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        message = new LegacyMessage();
                        message.SenderId = row[0].ToString().Trim();
                        message.SentDate = row[1].ToString().Trim();
                        message.SentTime = row[2].ToString().Trim();
                        // Every message in the list carries the same caller-supplied system value.
                        message.System = system;
                        messages.Add(message);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "system", system));
                throw;
            }

            return messages;
        }

        /// <summary>
        /// Finds the recipients of one legacy message, identified by sender, sent date, sent time
        /// and subject. Each of the twelve columns is mapped as trimmed text.
        /// </summary>
        public List<LegacyRecipient> GetLegacyMailRecipients(string Sender, string SentDate, string SentTime, string Subject)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<LegacyRecipient> recipients = new List<LegacyRecipient>();
            LegacyRecipient recipient = null;

            try
            {
                parameters.Add("FromId", Sender);
                parameters.Add("SentDate", SentDate);
                parameters.Add("SentTime", SentTime);
                parameters.Add("Subject", Subject);

                //Get Message recipients
                DataSet ds = _legacyMailRepository.FetchDatasetSP("usp_GetMailRecipients", parameters);
                if (ds != null)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        recipient = new LegacyRecipient();
                        recipient.RecipientId = row[0].ToString().Trim();
                        recipient.Subject = row[1].ToString().Trim();
                        recipient.Status = row[2].ToString().Trim();
                        recipient.ReadDate = row[3].ToString().Trim();
                        recipient.ReadTime = row[4].ToString().Trim();
                        recipient.RepliedDate = row[5].ToString().Trim();
                        recipient.RepliedTime = row[6].ToString().Trim();
                        recipient.ReplyYN = row[7].ToString().Trim();
                        recipient.DeliveryType = row[8].ToString().Trim();
                        recipient.Folder = row[9].ToString().Trim();
                        recipient.VarPortion1 = row[10].ToString().Trim();
                        recipient.VarPortion2 = row[11].ToString().Trim();
                        // Every recipient read here is marked valid. Nothing in this method ever
                        // sets it to false.
                        recipient.IsValid = true;
                        recipients.Add(recipient);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "Sender", Sender, "SentDate", SentDate
                    , "SentTime", SentTime, "Subject", Subject));
                throw;
            }

            return recipients;
        }


        /// <summary>
        /// Convenience overload that records no new message ID.
        /// </summary>
        public bool MarkLegacyMessageConverted(string recipient, string sender, string sentDate, string sentTime, string status)
        {
            bool retVal = false;
            try
            {
                // The empty string is passed through as MbMessageID to usp_MarkMessageConverted.
                retVal = MarkLegacyMessageConverted(recipient, sender, sentDate, sentTime, status, string.Empty);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "recipient", recipient, "sender", sender
                    , "sentDate", sentDate, "sentTime", sentTime, "status", status));
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Marks one legacy message as converted for one recipient. The status text is whatever the
        /// caller passes, and MbMessageID may link it to the new message.
        /// </summary>
        public bool MarkLegacyMessageConverted(string recipient, string sender, string sentDate, string sentTime, string status, string MbMessageID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            bool result = false;

            try
            {
                parameters.Add("RecipientID", recipient);
                parameters.Add("SenderID", sender);
                parameters.Add("SentDate", sentDate);
                parameters.Add("SentTime", sentTime);
                parameters.Add("Status", status);
                parameters.Add("MbMessageID", MbMessageID);

                result = _legacyMailRepository.ExecuteSuccessSP("usp_MarkMessageConverted", parameters);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}  {12}:{13}", "Error Message", ex.Message, "recipient", recipient, "sender", sender
                    , "sentDate", sentDate, "sentTime", sentTime, "status", status, "MbMessageID", MbMessageID));
                throw;
            }

            return result;
        }

        /// <summary>
        /// A person whose WorkStatus is exactly "I" never has access and the database is not
        /// queried. For anyone else, access depends on usp_UserMailAccess returning exactly "Y".
        /// </summary>
        public bool UserHasEmailAccess(Personnel Officer)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            bool result = false;

            try
            {
                //if officer is not inactive
                if (Officer.WorkStatus != "I")
                {

                    // The check is by officer ID in the security database. CreateUser and
                    // CreateUserMailbox call this method once each, so one mailbox creation
                    // queries it twice.
                    parameters.Add("OfficerID", Officer.OfficerID);

                    string test = _securityRepository.ExecuteReturnStringSP("usp_UserMailAccess", parameters);

                    // Case-sensitive: "y", "Yes" or null all count as no access.
                    if (test == "Y")
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "Officer", Officer.ToString()));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Asks the legacy mail database whether the officer already has mail. As with access, only
        /// "Y" counts.
        /// </summary>
        public bool UserHasEmail(Personnel Officer)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            bool result = false;

            try
            {
                parameters.Add("OfficerID", Officer.OfficerID);

                // CreateMailUser uses this only to choose the wording of its invalid-agency
                // exception.
                string test = _legacyMailRepository.ExecuteReturnStringSP("usp_UserMailExists", parameters);

                if (test == "Y")
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "Officer", Officer.ToString()));
                throw;
            }

            return result;
        }
        #endregion Legacy DB Obtain

        #region Properties
        /// <summary>
        /// Returns the command-line logon ID only after a valid login, and otherwise an empty
        /// string.
        /// </summary>
        public String GetLoginId()
        {
            string LoginId = string.Empty;
            try
            {
                if (_loginValid)
                {
                    LoginId = _cmdLine.LogonID;
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return LoginId;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The logon ID.</value>
        public string LogonID
        {
            get
            {
                // Same rule as GetLoginId: an empty string unless the login is valid.
                return _loginValid ? _cmdLine.LogonID : "";
            }
            set
            {

            }
        }
        #endregion Properties

        /// <summary>
        /// Maps a system code to the short organization display name: "FMS" gives "fire", "EMS"
        /// gives "ems", and everything else gives "law".
        /// </summary>
        private string GetSystemShortName(string system)
        {
            string result;

            // Case-sensitive switch: "fms" does not match "FMS" and falls into default, giving
            // "law".
            switch (system)
            {
                case "RMS":
                case "JMS":
                case "REP":
                case "INV":
                case "CIV":
                    result = "law";
                    break;
                case "FMS":
                    result = "fire";
                    break;
                case "EMS":
                    result = "ems";
                    break;
                // Any unknown or empty system also gives "law", the same as the listed law
                // systems.
                default:
                    result = "law";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Links an organization to an upper-cased agency code and system in the common database.
        /// Null agency or system throws.
        /// </summary>
        public bool MapAgencyToOrganization(Guid organizationId, string agencyCode, string system)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            bool success = false;

            try
            {
                // The parameter key is spelled as written, so it must match the name
                // usp_MapAgencyOrg expects.
                parameters.Add("OrganziationId", organizationId.ToString());
                parameters.Add("AgencyCode", agencyCode.ToUpper());
                parameters.Add("System", system.ToUpper());

                success = _commonRepository.ExecuteSuccessSP("usp_MapAgencyOrg", parameters);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "organizationId", organizationId, "agencyCode", agencyCode
                    , "system", system));
                throw;
            }

            return success;
        }

        /// <summary>
        /// Inserts an organization in the mail database and returns its GUID. It returns Guid.Empty
        /// when the login is invalid or the insert returned an empty string.
        /// </summary>
        public Guid CreateOrganization(string agencyCode, string agencyName, string system)
        {
            Guid organizationId = Guid.Empty;
            try
            {
                // The system user ID is fetched and cached before the login check, so even an
                // instance with an invalid login calls USP_SystemUser_SEL here.
                if (_systemUserId == string.Empty)
                {
                    _systemUserId = GetSystemUserID();
                }
                string orgId = string.Empty;

                // The insert only runs for a valid login. Otherwise the method returns Guid.Empty.
                if (_loginValid)
                {
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // The short name comes from the system, for example "law" for "RMS", and the
                    // long name from agencyName. agencyCode is used only in the error trace.
                    parameters.Add("DisplayNameShort", GetSystemShortName(system));
                    parameters.Add("DisplayNameLong", agencyName);
                    parameters.Add("ModifiedUserID", _systemUserId);
                    orgId = _netMailRepository.ExecuteReturnStringSP("USP_Organization_INS", parameters);

                    // A non-empty result that is not a GUID makes the Guid constructor throw, and
                    // the exception is rethrown.
                    if (orgId != "")
                    {
                        organizationId = new Guid(orgId);
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "agencyCode", agencyCode, "agencyName", agencyName, "system", system));
                throw;
            }

            return organizationId;
        }

        /// <summary>
        /// Looks up the organization for an agency and system. It returns Guid.Empty when the login
        /// is invalid, the system is empty, or no organization is found.
        /// </summary>
        public Guid GetAgencyOrganization(string agencyCode, string system)
        {
            Guid organizationId = Guid.Empty;
            string orgId = string.Empty;

            try
            {
                if (_loginValid)
                {
                    //Setup parameters to find the Organization Id
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // An empty system skips the query, so the result stays Guid.Empty. A null
                    // system instead throws in ToUpper below.
                    if (system != string.Empty)
                    {
                        parameters.Add("AgencyCode", agencyCode.ToUpper());
                        parameters.Add("System", system.ToUpper());

                        orgId = _commonRepository.ExecuteReturnStringSP("usp_OrgByAgency_SEL", parameters);
                        if (orgId != "")
                        {
                            organizationId = new Guid(orgId);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "agencyCode", agencyCode, "system", system));
                throw;
            }

            return organizationId;
        }

        /// <summary>
        /// Reads the mail user ID for the command-line logon; Initialize stores the result in
        /// _mailUserId.
        /// </summary>
        private string ReadMailUserID()
        {
            return ReadMailUserID(_cmdLine.LogonID);
        }

        /// <summary>
        /// Returns the raw string from usp_GetMailUserId for a logon. The callers treat an empty
        /// string as "no mail user".
        /// </summary>
        private string ReadMailUserID(string logonId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("LogOnID", logonId);

            return _commonRepository.ExecuteReturnStringSP("usp_GetMailUserId", parameters);
        }


        /// <summary>
        /// Returns the mail database's system user ID. Callers cache it in _systemUserId and use it
        /// as a fallback ModifiedUser.
        /// </summary>
        private string GetSystemUserID()
        {
            return _netMailRepository.ExecuteReturnStringSP("USP_SystemUser_SEL");
        }

        /// <summary>
        /// Returns the mail user GUID for a logon, or Guid.Empty if there is none. It also
        /// overwrites the shared _mailUserId with that value, which changes the ModifiedUser that
        /// later writes send.
        /// </summary>
        public Guid GetMailUserId(string logonId)
        {
            Guid result = Guid.Empty;

            try
            {
                if (_loginValid)
                {
                    // Stores the result directly in the shared field rather than in a local
                    // variable.
                    _mailUserId = ReadMailUserID(logonId);
                    // An empty first read is retried once with the same query. If the second read
                    // is also empty, the result is Guid.Empty.
                    if (_mailUserId == "")
                    {
                        //re-check the mail user id
                        _mailUserId = ReadMailUserID(logonId);
                        if (_mailUserId != "")
                        {
                            result = new Guid(_mailUserId);
                        }
                        else
                        {
                            result = Guid.Empty;
                        }
                    }
                    else
                    {
                        result = new Guid(_mailUserId);
                    }
                }
                else
                {
                    _mailUserId = string.Empty;
                }
            }
            catch (Exception ex)
            {
                result = Guid.Empty;
                _mailUserId = string.Empty;
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "logonId", logonId));
                throw;
            }

            return result;
        }


        /// <summary>
        /// Get the Mail User GUID by Officer
        /// </summary>
        public Guid GetMailUserByOfficer(string officerID, string system, string agency)
        {
            // Stays Guid.Empty when no mapping exists.
            Guid result = Guid.Empty;

            try
            {
                // Null arguments are turned into empty strings, so GetUserMailMapping does not
                // throw on ToUpper. For example, a null agency is sent as "".
                system = string.IsNullOrEmpty(system) ? string.Empty : system;
                officerID = string.IsNullOrEmpty(officerID) ? string.Empty : officerID;
                agency = string.IsNullOrEmpty(agency) ? string.Empty : agency;

                MailMapping mapping = GetUserMailMapping(officerID, system, agency);
                if (mapping !=null)
                {
                    // A mapping whose UserGuid is empty or not a GUID makes the Guid constructor
                    // throw, and the exception is logged and rethrown.
                    result = new Guid(mapping.UserGuid); 
                    
                }
             }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}  {2}:{3}", "Error Message", ex.Message, "officerID", officerID));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns the command-line officer's mail permissions, or an empty list when no officer ID
        /// is known. The officer ID may come from the command line or from an earlier mapping
        /// lookup.
        /// </summary>
        public List<Permission> GetMailSecurity()
        {
            List<Permission> list = new List<Permission>();

            try
            {
                // A null _zalveroSecurity, left by a failed Initialize, throws here when an
                // officer ID is present, and the exception is rethrown.
                if (_cmdLine.OfficerID != "")
                {
                    list = _zalveroSecurity.GetUserMailSecurity(_cmdLine.OfficerID);
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, string.Format("{0}:{1}", "Error Message", ex.Message));
                throw;
            }

            return list;
        }
    }
  

}
