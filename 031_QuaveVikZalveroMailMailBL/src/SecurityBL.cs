/*
 * Logs users on through the legacy API, builds a Credential from their mail mapping and from
 * repository lookups, and then checks that Credential in ValidateUser before each later user,
 * organization or legacy-user operation. GetUserCredential or GetSystemCredential has to run
 * first, because ValidateUser accepts only a credential whose Id and User.Id are both non-empty.
 * Each later call that needs the legacy API opens a new LegacyAPI with the credential's username
 * and the _password field, not the caller's own password. GetUserCredential traces failures and
 * rethrows them. The other methods catch every exception and return false, null, Guid.Empty or a
 * default Organization instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.Data.Interfaces;
using QuaveVik.Zalvero.InstallationConfig;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    /// <summary>
    /// Dispose only sets the injected references to null and does not dispose them, so their
    /// lifetime belongs to whoever created them.
    /// </summary>
    public class SecurityBL : IDisposable
    {
        /// <summary>
        /// Injected through the constructor and shared by the user, organization and credential
        /// lookups; the acting user's Id is passed to it with each call.
        /// </summary>
        private IMailUserRespository _mailUserRepository = null;
        /// <summary>
        /// Used only by CreateMailUser, to find the named group and the new user's contact and to
        /// put that contact into the group.
        /// </summary>
        private IContactRepository _contactRepository = null;
        /// <summary>
        /// Passed unchanged into every LegacyAPI this class creates.
        /// </summary>
        private installationConfig _installationConfig = null;
        /// <summary>
        /// Password used for every LegacyAPI opened after logon. Those calls pair it with
        /// userCredential.Username, so the user's real password is needed only in
        /// GetUserCredential.
        /// </summary>
        private String _password = "*_LegacyPassword_*";
        /// <summary>
        /// SourceLevels.All lets both the Error events and the Information trace events through.
        /// Wherever parameters are logged, the password is written as asterisks.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public SecurityBL(IMailUserRespository mailUserRepository, IContactRepository mailContactRepository, installationConfig installationConfig)
        {
            _mailUserRepository = mailUserRepository;
            _contactRepository = mailContactRepository;
            _installationConfig = installationConfig;
        }

        /// <summary>
        /// Works in three steps, each in its own try that traces and rethrows: create the
        /// credential, log on and read the mail mapping, then fill in the credential. It returns
        /// null when the mapping's UserGuid is null or empty. When the mapping itself is null, it
        /// returns a credential with only Username set and an empty Id, which ValidateUser rejects.
        /// </summary>
        public Credential GetUserCredential(String username, String password, String system, String agency)
        {
            Credential userCredential = null;
            LegacyAPI.LegacyAPI _legacyApi = null;
            LegacyAPI.MailMapping map = null;

            try
            {
                userCredential = new Credential();

                if (userCredential != null)
                {
                    userCredential.Username = username;
                }//if (userCredential != null)
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential", "Error", "userCredential was null");
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                }
            }
            catch (Exception exc)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential : userCredential = new Credential();", "Error", exc.ToString());
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                throw;
            }

            try
            {
                // Only this method opens the legacy API with the caller's own password; this step
                // is the real logon check.
                _legacyApi = new LegacyAPI.LegacyAPI(username, password, system, agency, _installationConfig);

                if (_legacyApi != null)
                {
                    // A refused logon (bad password) gets no credential: the service turns this into a fault.
                    if (_legacyApi.GetLoginId() == string.Empty)
                    {
                        // This is caught by the catch block just below, which traces it and
                        // rethrows, so the caller receives the UnauthorizedAccessException itself.
                        throw new UnauthorizedAccessException("Logon refused for " + username);
                    }
                    //Get User's MailMapping
                    map = _legacyApi.GetUserMailMapping();
                }//if (_legacyApi != null)
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential", "Error", "_legacyApi was null");
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                }
            }
            catch (Exception exc)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential : _legacyApi = new LegacyAPI.LegacyAPI(username, password, system, exePath, agency);", "Error", exc.ToString());
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                throw;
            }

            try
            {
                //Check if map has usable values
                if (map != null)
                {
                    if (userCredential != null)
                    {
                        if (map.UserGuid != null)
                        {
                            if (map.UserGuid != string.Empty)
                            {
                                // A new random Id is made on each logon. ValidateUser only tests
                                // it for Guid.Empty, so any credential built here passes that
                                // test.
                                userCredential.Id = Guid.NewGuid();
                                // The mapping's UserGuid is used both as the user to fetch and as
                                // the requesting user. A badly formed Guid string makes new Guid
                                // throw FormatException, which is traced and rethrown.
                                userCredential.User = _mailUserRepository.GetUser(
                                    new Guid(map.UserGuid), new Guid(map.UserGuid)
                                );
                                // The legacy login id replaces whatever UserName the repository
                                // stored, so later code sees the name the legacy system knows.
                                userCredential.User.UserName = _legacyApi.GetLoginId();
                                userCredential.Permissions = _legacyApi.GetMailSecurity();
                                // The list holds exactly the mapping's organization. Both
                                // GetOrganization overloads search this list before they go to the
                                // repository.
                                userCredential.User.Organizations = new List<Organization>();
                                userCredential.User.Organizations.Add(_mailUserRepository.GetOrganization(new Guid(map.OrganizationId), new Guid(map.UserGuid)));
                            }//if (map.UserGuid != string.Empty)
                            else
                            {
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential : (map.UserGuid != string.Empty)", "Error", "map.UserGuid was string.Empty");
                                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                                return null;
                            }
                        }
                        else
                        {
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential : map.UserGuid != null", "Error", "map.UserGuid was null");
                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                            return null;
                        }
                    }//if (userCredential != null)
                    else
                    {
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential", "Error", "userCredential was null");
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                    }
                }//if (map != null)
                else
                {
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential", "Error", "map was null");
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                }
            }
            catch (Exception exc)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Method", "GetUserCredential", "Error", exc.ToString());
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3} {4}:{5} {6}:{7}", "username", username, "password", "********", "system", system, "agency", agency);
                throw;
            }

            // At this point Id and User are set only if the mapping had a usable UserGuid;
            // otherwise the Id is still empty.
            return userCredential;
        }


        /// <summary>
        /// Checks the given name and password with the legacy ValidateUser, then loads the
        /// repository user "*system" and returns that user as the credential's User. It returns
        /// null for a refused validation and for any exception, including a null result from the
        /// repository lookup.
        /// </summary>
        public Credential GetSystemCredential(String username, String password, String system, String agency)
        {
            try
            {
                Credential userCredential = new Credential();
                Guid organisationId = Guid.Empty;

                userCredential.Username = username;
                LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(username, password, system, agency, _installationConfig);

                //Validate system
                if (legacyApi.ValidateUser(username, password))
                {
                    //Return system user
                    var result = _mailUserRepository.GetUser("*system", Guid.NewGuid());
                    // The system user's own Id is kept in organisationId and later passed as the
                    // requesting id for the organization lookup. If it is Guid.Empty, the
                    // credential is returned with only Username set and ValidateUser rejects it.
                    organisationId = result.Id;

                    if (organisationId != Guid.Empty)
                    {
                        userCredential.Id = Guid.NewGuid();
                        userCredential.User = result;
                        userCredential.Permissions = legacyApi.GetMailSecurity();
                        userCredential.User.Organizations = new List<Organization>();
                        // The organization comes from GetAgencyOrganization with an empty agency
                        // and the given system.
                        userCredential.User.Organizations.Add(_mailUserRepository.GetOrganization(legacyApi.GetAgencyOrganization("", system), organisationId));
                    }
                }
                else
                {
                    //Not a valid system user
                    return null;
                }
                return userCredential;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// The credential's User.Id is passed as the acting user. A null credential, or one without
        /// a User, throws inside ValidateUser; the catch turns that into false.
        /// </summary>
        public Boolean SaveUser(User user, Credential userCredential)
        {
            try
            {
                if (ValidateUser(userCredential))
                {
                    Boolean success = _mailUserRepository.SaveUser(user, userCredential.User.Id);

                    if (success)
                    {
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }//if (ValidateUser(userCredential))
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null in three cases: the credential is rejected, the repository finds nothing,
        /// or an exception occurs. Callers cannot tell these cases apart.
        /// </summary>
        public User GetUser(Guid userId, Credential userCredential)
        {
            try
            {
                if (ValidateUser(userCredential))
                {
                    User result = _mailUserRepository.GetUser(userId, userCredential.User.Id);

                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }//if (ValidateUser(userCredential))
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Starts from a new Organization, so a rejected credential or an error returns that empty
        /// object, never null.
        /// </summary>
        public Organization GetOrganization(String system, String agency, Credential userCredential)
        {
            Organization organization = new Organization();

            try
            {
                if (ValidateUser(userCredential))
                {

                    LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agency, _installationConfig);
                    // The agency and system pair is turned into an organization Guid by the legacy
                    // API. That Guid is then matched against the organizations stored on the
                    // credential.
                    Guid organizationId = legacyApi.GetAgencyOrganization(agency, system);

                    // If User.Organizations is null, Find throws and the catch returns the empty
                    // Organization. A match in the list avoids a repository call.
                    Organization organizationIfFound = userCredential.User.Organizations.Find(org => org.Id == organizationId);
                    if (organizationIfFound != null)
                    {
                        organization = organizationIfFound;
                    }
                    else
                    {
                        organization = _mailUserRepository.GetOrganization(organizationId, userCredential.User.Id);
                    }
                }//if (ValidateUser(userCredential))

                return organization;
            }
            catch
            {
                return organization;
            }
        }

        /// <summary>
        /// Same lookup order as the overload above, but with a Guid the caller already has: the
        /// credential's own list first, then the repository.
        /// </summary>
        public Organization GetOrganization(Guid OrganizationId, Credential userCredential)
        {
            Organization result = new Organization();

            try
            {
                if (ValidateUser(userCredential))
                {
                    Organization organizationIfFound = userCredential.User.Organizations.Find(org => org.Id == OrganizationId);
                    if (organizationIfFound != null)
                    {
                        result = organizationIfFound;
                    }
                    else
                    {
                        result = _mailUserRepository.GetOrganization(OrganizationId, userCredential.User.Id);
                    }
                }//if (ValidateUser(userCredential))
                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Guid.Empty is the answer for an unknown officer, a rejected credential and an exception
        /// alike.
        /// </summary>
        public Guid LegacyGetMailUser(
            String OfficerID, String System, String Agency, Credential userCredential
        )
        {

            try
            {
                if (ValidateUser(userCredential))
                {
                    LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(userCredential.Username, _password, System, Agency, _installationConfig);
                    Guid result = legacyApi.GetMailUserByOfficer(OfficerID, System, Agency);

                    if (result != Guid.Empty)
                    {
                        return result;
                    }
                    else
                    {
                        return Guid.Empty;
                    }
                }//if (ValidateUser(userCredential))
                else
                {
                    return Guid.Empty;
                }
            }
            catch
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Builds a legacy Personnel record for an interface account and creates it through the
        /// legacy API. A return of -1 from the legacy call counts as failure.
        /// </summary>
        public bool CreateInterfaceUser(
            String interfaceID, String agency, String system,
            Credential userCredential
        )
        {
            try
            {
                if (ValidateUser(userCredential))
                {
                    LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agency, _installationConfig);

                    //interimlockfn
                    LegacyAPI.Personnel p = new LegacyAPI.Personnel();
                    // LogonId and OfficerID both get the interface id. WorkStatus and LastName are
                    // fixed values.
                    p.AgencyCode = agency;
                    p.LogonId = interfaceID;
                    p.OfficerID = interfaceID;      //"<System required, cannot be blank>";
                    p.WorkStatus = "A";             //"<System required, cannot be blank>";
                    p.LastName = "Interface";       //"<System required, cannot be blank>";
                    // FirstName drops the first character, so "X123" gives "123". An empty
                    // interfaceID makes Substring(1) throw ArgumentOutOfRangeException, which the
                    // catch turns into false.
                    p.FirstName = interfaceID.Substring(1);   //"<System required, cannot be blank>";

                    if (legacyApi.CreateInterfaceUser(p, agency, system) != -1)
                    {
                        return true;
                    }
                    else
                        return false;
                }//if (ValidateUser(userCredential))
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the legacy user first, then resolves the organization. If groupName is not
        /// blank, it then finds the group, the new user's id and contact, and adds that contact to
        /// the group. The group steps run before the creation result is checked. A group that
        /// cannot be found returns false even though the user may already have been created.
        /// </summary>
        public bool CreateMailUser(
            String officerID, String logonID, String lastName, String firstName,
            String middleName, String suffixName, String prefixName,
            String agency, String pOrF, String groupName, String system, Credential userCredential
        )
        {
            try
            {
                if (ValidateUser(userCredential))
                {
                    // Keeps the legacy create result until the end. There, -1 means failure and
                    // any other value means success.
                    Int32 retVal = 0;

                    LegacyAPI.Personnel mailPerson = new LegacyAPI.Personnel();
                    mailPerson.OfficerID = officerID;
                    mailPerson.LogonId = logonID;
                    mailPerson.LastName = lastName;
                    mailPerson.FirstName = firstName;
                    mailPerson.MiddleName = middleName;
                    mailPerson.SuffixName = suffixName;
                    mailPerson.PrefixName = prefixName;
                    mailPerson.AgencyCode = agency;

                    //add the user storing the ID in userId
                    LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agency, _installationConfig);
                    TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "Trace Message",
                        "Created new LegacyAPI in CreateMailUser with username: "+userCredential.Username,
                        "ParamPersonLogOnId OfficerID", "<" + mailPerson.LogonId + "><" + mailPerson.OfficerID + ">",
                        "ParamAgency System", "<" + agency + "><" + system + ">"
                        );
                    // The result is only traced here; the organization and group steps below run
                    // whatever value came back.
                    retVal = legacyApi.CreateMailUser(mailPerson, agency, system);
                    TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "Trace Message",
                        "Return value from CreateMailUser: " + retVal.ToString(),
                        "ParamPersonLogOnId OfficerID", "<" + mailPerson.LogonId + "><" + mailPerson.OfficerID + ">",
                        "ParamAgency System", "<" + agency + "><" + system + ">"
                        );


                    // Both the group and contact lookups are limited to this organization Guid.
                    Guid organizationID = legacyApi.GetAgencyOrganization(agency, system);
                    TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "Trace Message",
                        "Return value of organizationID GUID from GetAgencyOrganization: " + organizationID.ToString(),
                        "Agency", "<" + agency + ">",
                        "ParamAgency System", "<" + system + ">"
                        );

                    // A null groupName throws here, and the method returns false through the
                    // catch.
                    if (groupName.Trim() != "")
                    {
                        QuaveVik.Zalvero.Dto.AddressBook.MailGroup group = _contactRepository.GetGroup(groupName, organizationID, userCredential.User.Id);
                        TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                            "Trace Message",
                            "Return value of groupID GUID from contactRepository.GetGroup: " + group.Id.ToString(),
                            "groupName", "<" + groupName + ">",
                            "UserCredential UserID", "<" + userCredential.User.Id.ToString() + ">");

                       
                        // An empty group Id counts as not found and stops the method with false
                        // before retVal is checked.
                        if (group.Id != Guid.Empty)
                        {
                            //get user by login id (to get the newly added user id)
                            Guid userID = legacyApi.GetMailUserId(logonID);
                            TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                                "Trace Message",
                                "Return value of userID GUID from legacyAPI.GetMailUserID: " + userID.ToString(),
                                "logonID", "<" + logonID + ">",
                                "UserCredential UserID", "<" + userCredential.User.Id.ToString() + ">");

                            //get the new user's contact to add to the group
                            QuaveVik.Zalvero.Dto.AddressBook.Contact contact = _contactRepository.GetContactByUserId(userID, organizationID, userCredential.User.Id);
                            TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5}",
                                "Trace Message",
                                "Return value of contactID GUID from contactRepository.GetContactByUserId: " + contact.ToString(),
                                "userID", "<" + userID.ToString() + ">",
                                "organizationID", "<" + organizationID.ToString() + ">");


                            // If no contact exists for the new user, the group add is skipped
                            // without any error, and the result depends only on retVal.
                            if (contact.Id != Guid.Empty)
                            {
                                //called to add users to groups created from the command line

                                _contactRepository.AddToGroup((Guid)group.Id, (Guid)contact.Id, 1, organizationID, userCredential.User.Id);
                            }

                        }
                        else
                        {
                            return false;
                        }
                    }//if (groupName.Trim() != "")


                    // Reached when no group was requested, or when the group was found; success
                    // then depends only on the legacy create result.
                    if (retVal != -1)
                    {
                        return true;
                    }//if (retVal != -1)
                    else
                    {
                        return false;
                    }
                }//if (ValidateUser(userCredential))
                else
                {
                    // The credential is rejected here; the username is traced so the refused
                    // caller can be identified.
                    TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1} ", "Trace Message",  "Unable to validate user for userCredential: "+userCredential.Username);
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Passes every field to the legacy UpdateLegacyUser and returns its Boolean. pOrF, status
        /// and emailUserId go through unchanged.
        /// </summary>
        public bool UpdateLegacyUser(
            String logonID, String officerID, String system, String lastName, String firstName, String middleName,  //interimlockfn
            String namePrefix, String nameSuffix, String agency, String pOrF, Int32 status, String emailUserId,
            Credential userCredential
        )
        { //interimlockfn
            try
            {
                if (ValidateUser(userCredential))
                {
                    LegacyAPI.LegacyAPI legacyApi = new LegacyAPI.LegacyAPI(userCredential.Username, _password, system, agency, _installationConfig);
                    Boolean success = legacyApi.UpdateLegacyUser
                    (
                        logonID, officerID, system, lastName, firstName, middleName,        //interimlockfn
                        namePrefix, nameSuffix, agency, pOrF, status, emailUserId
                    );

                    if (success)
                    {
                        return success;
                    }
                    else
                    {
                        return false;
                    }
                }//if (ValidateUser(userCredential))
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks only that the credential Id and User.Id are not Guid.Empty; it does not query the
        /// repository or the legacy system. A null credential or a null User throws
        /// NullReferenceException. The public callers catch it and return their failure value.
        /// </summary>
        public bool ValidateUser(Credential userCredential)
        {
            bool retVal = false;

            if (userCredential.Id != Guid.Empty && userCredential.User.Id != Guid.Empty)
            {
                retVal = true;
            }

            return retVal;
        }
        /// <summary>
        /// After this call the repository and config fields are null. Any later method call would
        /// throw NullReferenceException and end up with its failure value, or with a rethrow in
        /// GetUserCredential.
        /// </summary>
        public void Dispose()
        {
            if (_mailUserRepository != null) { _mailUserRepository = null; }
            if (_contactRepository != null) { _contactRepository = null; }
            if (_installationConfig != null) { _installationConfig = null;}
        }

    }
}
