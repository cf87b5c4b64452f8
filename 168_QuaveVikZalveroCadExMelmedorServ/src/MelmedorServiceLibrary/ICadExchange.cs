using System;
using System.ServiceModel;

namespace QuaveVik.Zalvero.CadEx.MelmedorServiceLibrary
{
    /// <summary>
    /// Service side of the Melmedor CAD exchange, the counterpart of 189's ICadExchange proxy: the
    /// namespace and parameter names are the ones that proxy puts on the wire.
    /// </summary>
    [ServiceContract(Namespace = "http://www.telecom.example/PublicSafety/contract/CadExchangePacket")]
    public interface ICadExchange
    {
        [OperationContract]
        void RMSQuery(String rmsQuery);

        [OperationContract]
        void RMSResponse(String rmsResponse);

        [OperationContract]
        void SendMessage(String cadMessage);

        [OperationContract]
        void CFSClose(String incident);

        [OperationContract]
        void UnitStatusUpdate(String unitStatus);

        [OperationContract]
        void CFSQueryRequest(String cfsQuery);

        [OperationContract]
        void CFSQueryResponse(String cfsResponse);
    }
}
