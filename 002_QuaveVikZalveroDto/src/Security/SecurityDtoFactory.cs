
/*
 * Builds the security transfer objects behind ISecurityDtoFactory and keeps no state. Each method
 * returns a new instance from the parameterless constructor, so NewCredential also builds a fresh
 * User with its own empty organization list.
 */
namespace QuaveVik.Zalvero.Dto.Security
{
    public class SecurityDtoFactory : ISecurityDtoFactory
    {
        #region Globals
        #endregion

        #region Constructors
        #endregion

        #region ISecurityDtoFactory Members
        public Credential NewCredential()
        {
            return new Credential();
        }

        public Organization NewOrganization()
        {
            return new Organization();
        }

        public Permission NewPermission()
        {
            return new Permission();
        }

        public User NewUser()
        {
            return new User();
        }
        #endregion
    }
}
