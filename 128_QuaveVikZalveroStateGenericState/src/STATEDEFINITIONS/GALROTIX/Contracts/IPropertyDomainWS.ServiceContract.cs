using System.CodeDom.Compiler;
using System.ServiceModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PropDomainWSClient;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://IJPPropertyDomainWS.ws.ijp.ij.state.ny.us", ConfigurationName = "IPropertyDomainWS")]
    public interface IPropertyDomainWS
    {
        [OperationContractAttribute(Action = "sendIJPPropertyRequest", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        [return: MessageParameter(Name = "sendIJPPropertyRequestReturn")]
        sendIJPPropertyRequestResponse sendIJPPropertyRequest(sendIJPPropertyRequestRequest request);
    }
}
