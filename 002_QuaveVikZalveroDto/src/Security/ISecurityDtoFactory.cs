/*
 * Declares parameterless creation methods for the four security types.
 */
namespace QuaveVik.Zalvero.Dto.Security
{
    public interface ISecurityDtoFactory
    {
        Credential NewCredential();

        Organization NewOrganization();

        Permission NewPermission();

        User NewUser();
    }
}
