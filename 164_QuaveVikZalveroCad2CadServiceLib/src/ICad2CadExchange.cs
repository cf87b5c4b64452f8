/*
 * Declares the WCF contract that Cad2CadExchange implements. Twelve operations take one string or
 * bool and return nothing; SubmitHeartbeat returns a string. Every operation names
 * Cad2CadExchangeFault as its fault type, but the implementation catches its exceptions and
 * reports them through Error instead of raising faults. No operation is marked one-way, so each
 * caller waits for the reply, even though most operations only queue their argument.
 */
using System;
using System.ServiceModel;

namespace QuaveVik.Zalvero.Cad2Cad.ServiceLibrary
{
    /// <summary>
    /// The namespace is part of every message and action name on the wire, so changing it breaks
    /// existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://www.carrier.example/PublicSafety/contract/CadExchangePacket")]
    public interface ICad2CadExchange
    {
        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void RMSQuery(String rmsQuery);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void RMSResponse(String rmsResponse);
 
        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void SendMessage(String cadMessage);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void CFSClose(String incident);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void UnitStatusUpdate(String unitStatus);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void CFSQueryRequest(String cfsQuery);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void CFSQueryResponse(String cfsResponse);
 
        /// <summary>
        /// This order differs from the implementation class, which does not matter because WCF
        /// binds operations by name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void SubmitCallUpdate(String submitCall);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void SubmitAssignUpdate(String submitAssign);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void ServiceReSync(bool reSync);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void ResponderReSync(String responderReSync);

        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        void CallReSync(String callReSync);

        /// <summary>
        /// The only operation whose reply carries data: the service host's machine name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cad2CadExchangeFault))]
        String SubmitHeartbeat(String myIP);
    }
}
