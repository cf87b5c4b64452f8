using System.CodeDom.Compiler;
using System.ServiceModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.MiscDomainWSClient;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://IJPMiscellaneousDomainWS.ws.ijp.ij.state.ny.us", ConfigurationName = "IMiscellaneousDomainWS")]
    public interface IMiscellaneousDomainWS
    {
        [OperationContractAttribute(Action = "sendIJPMiscellaneousRequest", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        [return: MessageParameter(Name = "sendIJPMiscellaneousRequestReturn")]
        sendIJPMiscellaneousRequestResponse sendIJPMiscellaneousRequest(sendIJPMiscellaneousRequestRequest request);
    }
}
