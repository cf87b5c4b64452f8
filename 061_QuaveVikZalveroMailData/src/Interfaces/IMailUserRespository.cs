/*
 * Declares user and organization access: credential checks, saving users, status changes, user
 * lookup by ID or by name, and organization lookups.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Mail.Data.Interfaces
{
    /// <summary>
    /// Provides a interface contract for User repository
    /// </summary>
    public interface IMailUserRespository
    {
        bool ValidateUser(String userName, String password);
        bool SaveUser(User user, Guid accessUserId);
        /// <summary>
        /// The status is a plain int and is scoped to one organization.
        /// </summary>
        bool UpdateUserStatus(Guid userId, Guid organizationId, int status, Guid modifiedUserId);
        User GetUser(Guid userId, Guid accessUserId);
        User GetUser(String userName, Guid accessUserId);
        List<Organization> GetOrganizations(Guid accessUserID);
        Organization GetOrganization(Guid organizationId, Guid accessUserID);
    }

}
