/*
 * Maps rows from stored procedures on a Pervasive repository into user and organization DTOs. Each
 * method builds a name-to-value parameter dictionary, runs one procedure, copies the non-DBNull
 * columns into a fresh DTO, and then disposes the DataTable. GetUser also calls
 * GetUserOrganizations for each returned row, so loading a user takes more than one procedure
 * call. No exception is caught here; all of them propagate to the repository wrapper. The
 * repository handle created in the constructor must not be used after Dispose nulls it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.Data.UserAccess
{
    class UserData : IDisposable
    {
        #region Class Members
        /// <summary>
        /// The only repository handle; every data method goes through it.
        /// </summary>
        IRepository _mailRepository;
        #endregion

        #region Constructor
        internal UserData(string connectString)
        {
            DatabaseHelperFactory dataFactory = new DatabaseHelperFactory();
            // RepositoryType.Pervasive chooses which repository implementation the factory returns
            // for this connection string.
            _mailRepository = dataFactory.GetDataRepository(connectString, RepositoryType.Pervasive);
        }

        #endregion
        #region Data Methods

        /// <summary>
        /// The second parameter is the modifying user, sent as ModifiedUserID; it is not the user
        /// being saved.
        /// </summary>
        internal bool SaveUser(User user, Guid userId)
        {
            var success = false;
            var parameters = new Dictionary<string, Object>();
            {
                parameters.Add("UserID", user.Id);
                parameters.Add("DisplayName", user.UserName);
                // Status is always sent as UserStatus.Use, whatever the caller's user held;
                // UpdateUserStatus is the method that sends other values.
                parameters.Add("Status", (int)UserStatus.Use);
                // The timestamp is taken here, so callers cannot set ModifiedTimeUTC.
                parameters.Add("ModifiedTimeUTC", DateTime.UtcNow);
                parameters.Add("ModifiedUserID", userId);
            }
            // The procedure returns the saved id as a string. A null or empty result returns false
            // and leaves user.Id unchanged.
            string id = _mailRepository.ExecuteReturnStringSP("USP_User_SAV", parameters);
            if (!string.IsNullOrEmpty(id))
            {
                // The caller's User object is updated in place. If the string is not a Guid, new
                // Guid throws FormatException before success is set.
                user.Id = new Guid(id);
                success = true;
            }

            return success;
        }

        internal User GetUser(Guid userID, Guid accessUserId)
        {
            User user = new User();
            var parameters = new Dictionary<string, Object>();
            {
                parameters.Add("UserID", userID);
                // Null DisplayName and Status mean only the id is supplied to USP_User_SEL;
                // GetUser(string) uses the same procedure with only DisplayName set.
                parameters.Add("DisplayName", null);
                parameters.Add("Status", null);
            }
            DataTable data = _mailRepository.FetchDataTableSP("USP_User_SEL", parameters);
            if (data.Rows.Count > 0)
            {
                // Each row overwrites the same User, so with several rows the last one wins and
                // the organization query runs once per row. With no rows, a blank User is
                // returned.
                foreach (DataRow row in data.Rows)
                {
                    if (!DBNullHelper.IsDBNull(row["UserID"]))
                    {
                        // The cast requires the column to hold a Guid; any other type throws
                        // InvalidCastException.
                        user.Id = (Guid)row["UserID"];
                    }
                    if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                    {
                        user.UserName = row["DisplayName"].ToString();
                    }
                    // Organizations are looked up with the requested userID, not the id read from
                    // the row.
                    user.Organizations = GetUserOrganizations(userID, accessUserId);
                }
            }
            if (data != null)
            {
                // Values are copied out before disposal, Guids by value and names through
                // ToString, so the returned User does not depend on the table.
                data.Dispose();
            }
            if (data != null)
            {
                data = null;
            }

            return user;

        }

        internal User GetUser(string userName, Guid accessUserId)
        {
            User user = new User();
            Dictionary<string, Object> parameters = new Dictionary<string, Object>();
            {
                parameters.Add("UserID", null);
                parameters.Add("DisplayName", userName);
                parameters.Add("Status", null);
            }

            DataTable data = _mailRepository.FetchDataTableSP("USP_User_SEL", parameters);
            // Over an empty Rows collection the loop does nothing and the blank User is returned.
            foreach (DataRow row in data.Rows)
            {
                if (!DBNullHelper.IsDBNull(row["UserID"]))
                {
                    user.Id = (Guid)row["UserID"];
                }
                if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                {
                    user.UserName = row["DisplayName"].ToString();
                }
                // Unlike the id overload, this fetches organizations with user.Id as just set from
                // the row. If UserID was DBNull, the lookup uses whatever Id the User already
                // held.
                user.Organizations = GetUserOrganizations(user.Id, accessUserId);
            }

            if (data != null)
            {
                data.Dispose();
            }
            if (data != null)
            {
                data = null;
            }

            return user;
        }

        internal bool UpdateUserStatus(Guid userId, Guid organizationId, int status, Guid modifiedUserId)
        {
            Dictionary<string, Object> parameters = new Dictionary<string, Object>();
            {
                parameters.Add("UserID", userId);
                parameters.Add("OrganizationId", organizationId);
                parameters.Add("Status", status);
                parameters.Add("ModifiedUserID", modifiedUserId);

            }

            // The bool from ExecuteSuccessSP is returned as is. status is a raw int with no range
            // check here.
            return _mailRepository.ExecuteSuccessSP("USP_UserStatus_UPD", parameters);
        }

        internal List<QuaveVik.Zalvero.Dto.Security.Organization> GetUserOrganizations(Guid UserId, Guid accessUserID)
        {
            List<QuaveVik.Zalvero.Dto.Security.Organization> organizations = new List<QuaveVik.Zalvero.Dto.Security.Organization>();

            var parameters = new Dictionary<string, Object>();
            {
                parameters.Add("UserID", UserId);
            }

            DataTable data = _mailRepository.FetchDataTableSP("USP_UserOrganization_SEL", parameters);
            foreach (DataRow row in data.Rows)
            {
                // One Organization per row, with Id from OrganizationID and Name from DisplayName.
                // A user with no rows gets an empty list.
                QuaveVik.Zalvero.Dto.Security.Organization Organization = new Dto.Security.Organization();
                if (!DBNullHelper.IsDBNull(row["OrganizationID"]))
                {
                    Organization.Id = (Guid)row["OrganizationID"];
                }
                if (!DBNullHelper.IsDBNull(row["DisplayName"]))
                {
                    Organization.Name = row["DisplayName"].ToString();
                }
                organizations.Add(Organization);
            }
            if (data != null)
            {
                data.Dispose();
            }
            if (data != null)
            {
                data = null;
            }
            if (parameters != null)
            {
                parameters.Clear();
            }
            if (parameters != null)
            {
                parameters = null;
            }

            return organizations;
        }

        internal QuaveVik.Zalvero.Dto.Security.Organization GetOrganization(Guid organizationId, Guid accessUserID)
        {
            // Returns a single Organization. If several rows come back, the last row's values win;
            // with none, a blank Organization is returned.
            QuaveVik.Zalvero.Dto.Security.Organization organization = new Dto.Security.Organization();

            Dictionary<string, Object> parameters = new Dictionary<string, Object>();
            {
                parameters.Add("OrganizationID", organizationId);
            }
 
            DataTable data = _mailRepository.FetchDataTableSP("USP_Organization_SEL", parameters);
            foreach (DataRow row in data.Rows)
            {
                if (!DBNullHelper.IsDBNull(row["OrganizationID"]))
                {
                    organization.Id = (Guid)row["OrganizationID"];
                }
                if (!DBNullHelper.IsDBNull(row["DisplayNameLong"]))
                {
                    organization.Name = row["DisplayNameLong"].ToString();
                }
                if (!DBNullHelper.IsDBNull(row["DisplayNameShort"]))
                {
                    // Here DisplayNameShort fills Service and DisplayNameLong fills Name;
                    // GetOrganizations reads only the long name.
                    organization.Service = row["DisplayNameShort"].ToString();
                }
            }
            if (data != null)
            {
                data.Dispose();
            }
            if (data != null)
            {
                data = null;
            }
            if (parameters != null)
            {
                parameters.Clear();
            }
            if (parameters != null)
            {
                parameters = null;
            }

            return organization;
        }

        internal List<QuaveVik.Zalvero.Dto.Security.Organization> GetOrganizations(Guid accessUserID)
        {
            List<QuaveVik.Zalvero.Dto.Security.Organization> organizations = new List<QuaveVik.Zalvero.Dto.Security.Organization>();

            Dictionary<string, Object> parameters = new Dictionary<string, Object>();
            {
                // A null OrganizationID runs the same USP_Organization_SEL call as GetOrganization
                // but without an id, and each returned row becomes its own entry.
                parameters.Add("OrganizationID", null);
            }

            DataTable data = _mailRepository.FetchDataTableSP("USP_Organization_SEL", parameters);
            foreach (DataRow row in data.Rows)
            {
                QuaveVik.Zalvero.Dto.Security.Organization organization = new Dto.Security.Organization();
                if (!DBNullHelper.IsDBNull(row["OrganizationID"]))
                {
                    organization.Id = (Guid)row["OrganizationID"];
                }
                if (!DBNullHelper.IsDBNull(row["DisplayNameLong"]))
                {
                    // Service stays unset on list entries; only GetOrganization fills it.
                    organization.Name = row["DisplayNameLong"].ToString();
                }
                organizations.Add(organization);
            }
            if (data != null)
            {
                data.Dispose();
            }
            if (data != null)
            {
                data = null;
            }
            if (parameters != null)
            {
                parameters.Clear();
            }
            if (parameters != null)
            {
                parameters = null;
            }

            return organizations;
        }

        #endregion

        public void Dispose()
        {
            // After this the handle is null, so a second Dispose or any data method throws
            // NullReferenceException.
            _mailRepository.Dispose();
            _mailRepository = null;
        }
    }
}
