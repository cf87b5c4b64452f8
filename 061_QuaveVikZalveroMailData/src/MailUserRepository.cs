/*
 * Passes user and organization requests through to UserData. Any exception is logged to the shared
 * trace source and then rethrown with a bare throw, which keeps the original stack trace. Unlike
 * the mail message repository, failures here reach the caller as exceptions rather than fallback
 * values. Each trace entry uses ex.ToString(), so it carries the exception type and stack trace as
 * well as the message. ValidateUser never touches the data layer. Dispose nulls both fields, so it
 * must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.Data.UserAccess;

namespace QuaveVik.Zalvero.Mail.Data
{
    public class MailUserRepository : Interfaces.IMailUserRespository, IDisposable
    {
        /// <summary>
        /// Built once from the connection string and used by every method except ValidateUser;
        /// Dispose sets it to null.
        /// </summary>
        private UserData _userData;
        /// <summary>
        /// Trace source for the catch blocks. Its name selects the configured listeners, and
        /// SourceLevels.All lets Error events through.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public MailUserRepository(string connectionString)
        {
            _userData = new UserData(connectionString);
        }

        public bool UpdateUserStatus(Guid userId, Guid organizationId, int status, Guid modifiedUserId)
        {
            try
            {
                return _userData.UpdateUserStatus(userId, organizationId, status, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.ToString(), "userId", userId, "organizationId", organizationId);
                throw;
            }
        }

        public bool SaveUser(User user, Guid modifiedUserId)
        {
            try
            {
                return _userData.SaveUser(user, modifiedUserId);
            }
            catch (Exception ex)
            {
                // user is written through its ToString(); a null user prints as an empty string
                // after the label.
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.ToString(), "user", user, "modifiedUserId", modifiedUserId);
                throw;
            }
        }

        public User GetUser(Guid userId, Guid accessUserId)
        {
            try
            {
                return _userData.GetUser(userId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.ToString(), "userId", userId, "accessUserId", accessUserId);
                throw;
            }
        }

        /// <summary>
        /// Looks the user up by name instead of by id; both overloads reach the same stored
        /// procedure in UserData.
        /// </summary>
        public User GetUser(string userName, Guid accessUserId)
        {
            try
            {
                return _userData.GetUser(userName, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.ToString(), "userName", userName, "accessUserId", accessUserId);
                throw;
            }
        }

        public List<Organization> GetOrganizations(Guid accessUserID)
        {
            try
            {
                return _userData.GetOrganizations(accessUserID);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.ToString(), "accessUserID", accessUserID);
                throw;
            }
        }

        public Organization GetOrganization(Guid organizationId, Guid accessUserID)
        {
            try
            {
                return _userData.GetOrganization(organizationId, accessUserID);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.ToString(), "organizationId", organizationId, "accessUserID", accessUserID);
                throw;
            }
        }


        public bool ValidateUser(string userName, string password)
        {
            // The mail database holds no passwords (logons are checked against the Logon table by the LegacyAPI), so no user is valid here.
            return false;
        }

        /// <summary>
        /// Closes the trace listeners and drops both references. A later call throws
        /// NullReferenceException on the nulled _userData inside try, and then again in the catch
        /// on the nulled trace source.
        /// </summary>
        public void Dispose()
        {
            if (TS != null)
            {
                TS.Close();
            }
            if (TS != null)
            {
                TS = null;
            }

            if (_userData != null)
            {
                _userData = null;
            }
        }



    }
}
