using System.Collections.Generic;
using System.ServiceModel;
using Zalvero.RemoteMessage.Client.Service;

namespace Zalvero.RemoteMessage.Server.Service.RemoteMessageTunnelService
{
    /// <summary>
    /// Client side of the paging tunnel's IRemoteMessageTunnelService; its endpoint comes from the
    /// host's configuration, which is where the server host learns the tunnel's address.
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
