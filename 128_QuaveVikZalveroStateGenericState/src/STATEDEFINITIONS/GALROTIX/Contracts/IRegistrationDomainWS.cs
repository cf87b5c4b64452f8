using System.CodeDom.Compiler;
using System.ServiceModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.RegDomainWSClient;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://RegistrationDomainWS.ws.ijp.ij.state.ny.us", ConfigurationName = "IRegistrationDomainWS")]
    public interface IRegistrationDomainWS
    {
        [OperationContractAttribute(Action = "sendIJPRegistrationRequest", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        [return: MessageParameter(Name = "sendIJPRegistrationRequestReturn")]
        sendIJPRegistrationRequestResponse sendIJPRegistrationRequest(sendIJPRegistrationRequestRequest request);
    }
}
