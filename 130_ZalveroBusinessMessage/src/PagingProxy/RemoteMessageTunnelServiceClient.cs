using System.Collections.Generic;
using System.ServiceModel;
using Zalvero.RemoteMessage.Client.Service;

namespace Zalvero.Business.Message.PagingProxy
{
    /// <summary>
    /// Client side of the paging tunnel's IRemoteMessageTunnelService. The default constructor takes
    /// its endpoint from the host program's configuration.
    /// </summary>
    public class RemoteMessageTunnelServiceClient : ClientBase<IRemoteMessageTunnelService>, IRemoteMessageTunnelService
    {
        public RemoteMessageTunnelServiceClient()
        {
        }

        public SmtpReplyCode Connect(string server, int port)
        {
            return Channel.Connect(server, port);
        }

        public List<SmtpMessageStatus> SendMessagePageSMTP(ServiceMessage thisPage)
        {
            return Channel.SendMessagePageSMTP(thisPage);
        }

        public List<SmppMessageStatus> SendMessagePageSMPP(ServiceMessage thisPage)
        {
            return Channel.SendMessagePageSMPP(thisPage);
        }
    }
}
