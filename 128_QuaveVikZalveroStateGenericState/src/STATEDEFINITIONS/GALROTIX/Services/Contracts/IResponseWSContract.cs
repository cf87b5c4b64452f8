using System.ServiceModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Services.Contracts
{
    /// <summary>
    /// The response web service that the state calls back with the reply to a request (see ResponseWS).
    /// </summary>
    [ServiceContract(Namespace = "http://IJPResponseWS.ws.ijp.ij.state.ny.us", ConfigurationName = "IResponseWS")]
    public interface IResponseWS
    {
        [OperationContract(Action = "sendIJPResponseRequest", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        sendIJPResponseResponse sendIJPResponseRequest(sendIJPResponseRequest request);
    }
}
