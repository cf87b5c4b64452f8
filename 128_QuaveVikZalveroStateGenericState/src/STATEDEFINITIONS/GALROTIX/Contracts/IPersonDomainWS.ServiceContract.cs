using System.CodeDom.Compiler;
using System.ServiceModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PerDomainWSClient;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://IJPPersonDomainWS.ws.ijp.ij.state.ny.us", ConfigurationName = "IPersonDomainWS")]
    public interface IPersonDomainWS
    {
        [OperationContractAttribute(Action = "sendIJPPersonRequest", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        [return: MessageParameter(Name = "sendIJPPersonRequestReturn")]
        sendIJPPersonRequestResponse sendIJPPersonRequest(sendIJPPersonRequestRequest request);
    }
}
