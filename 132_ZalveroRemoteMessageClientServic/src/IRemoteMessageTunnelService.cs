/*
 * WCF contract that requires a session: Connect opens an SMTP connection and returns its reply
 * code, and the two send operations return status lists for SMTP or SMPP page delivery.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Zalvero.RemoteMessage.Client.Service
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IRemoteMessageTunnelService
    {
        [OperationContract(IsInitiating = true)]
        SmtpReplyCode Connect(string server, int port);
       
        [OperationContract]
        List<SmtpMessageStatus> SendMessagePageSMTP(ServiceMessage thisPage);

        [OperationContract]
        List<SmppMessageStatus> SendMessagePageSMPP(ServiceMessage thisPage);
    }
}
