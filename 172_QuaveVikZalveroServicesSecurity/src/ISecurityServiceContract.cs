using System.ServiceModel;

namespace QuaveVik.Zalvero.Services.ServiceContracts.Security
{
    /// <summary>
    /// Server side of the ISecurityServiceContract contract; 021's generated proxy is its client copy
    /// (same operations, default tempuri.org actions).
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface ISecurityServiceContract
    {
        [OperationContract]
        QuaveVik.Zalvero.Dto.Security.Credential GetUserCredential(string username, string password, string system, string exePath, string agency);

        [OperationContract]
        bool Ping();
    }
}
