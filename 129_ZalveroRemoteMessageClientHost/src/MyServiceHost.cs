using System;
using System.Security.Permissions;
using System.Linq;
using System.ServiceModel;
using Zalvero.RemoteMessage.Client.Service;

namespace Zalvero.RemoteMessage.Client.Host
{
    class MyServiceHost
    {
        internal static ServiceHost myServiceHost;


        static MyServiceHost()
        {
            // Endpoints and base addresses come from the application config for
            // RemoteMessageTunnelService.
            myServiceHost = new ServiceHost(typeof(RemoteMessageTunnelService));
        }

        internal static void StartService()
        {
            // Open the ServiceHostBase to create listeners and start listening 
            // for messages.
            myServiceHost.Open();
        }

        /// <summary>
        /// Never returns to its caller, because it always ends the process with exit code 0,
        /// whether or not the host was open.
        /// </summary>
        internal static void StopService()
        {
            // Call StopService from your shutdown logic (i.e. dispose method)
            if (myServiceHost.State == CommunicationState.Faulted)
            {
                myServiceHost.Abort();
            }
            else if (myServiceHost.State != CommunicationState.Closed)
            {
                myServiceHost.Close();
            }
            Environment.Exit(0);
        }
    }
}
