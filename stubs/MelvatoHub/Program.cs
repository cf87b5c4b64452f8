// Melvato hub stand-in, console host: MelvatoHub <port> <certificate.pfx> [password] [user] [restPort customerName apiKey]
// With restPort, it also serves the setup REST API (Rest.cs) on 127.0.0.1:restPort for the named customer.
// Prints each connection and call; two seconds after a connector registers it sends it one command and one
// query through 066's MelvatoBackplane, and prints the connector's answers.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Client.Lib.Communication;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO.Models.Queries;
using Serilog;

namespace MelvatoHub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var certificate = new X509Certificate2(args[1], args.Length > 2 ? args[2] : null, X509KeyStorageFlags.Exportable);
            var hub = new Hub(int.Parse(args[0]), certificate);
            var backplane = new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub);
            hub.Log += text => Console.WriteLine(text);
            hub.Registered += id => Task.Run(async () =>
            {
                await Task.Delay(2000);
                var token = new RequestTokenV1 { RequestId = Guid.NewGuid(), ConnectionId = Guid.Parse(id) };
                await backplane.SendMessageToConnectionId(Guid.Parse(id), "ExecuteCommand", token,
                    new ExecuteCommandRequestV1 { UserExternalId = args.Length > 3 ? args[3] : "USER1", CommandExternalId = "STATUS", TransitionExternalId = "AV", OccurredAt = DateTimeOffset.Now });
                await backplane.SendMessageToConnectionId(Guid.Parse(id), "ExecuteQuery", token,
                    new QueryRequestV1 { RequestId = Guid.NewGuid(), SpecificationExternalId = "PERSON", UserExternalId = args.Length > 3 ? args[3] : "USER1", CreatedOn = DateTimeOffset.Now });
            });
            hub.Start();
            if (args.Length > 6)
            {
                var rest = new Rest(int.Parse(args[4]), args[1], args.Length > 2 ? args[2] : "");
                rest.Customers[args[5]] = (args[6], hub.CustomerAgencyId);
                rest.Start();
                Console.WriteLine("Melvato REST on http://127.0.0.1:" + args[4] + "/ for " + args[5] + ", customer agency " + hub.CustomerAgencyId);
            }
            Console.WriteLine("Melvato hub listening on ws://127.0.0.1:" + hub.Port + "/");
            foreach (var call in hub.Received.GetConsumingEnumerable())
                Console.WriteLine("received " + call.Method + " " + call.Arguments.ToString(Newtonsoft.Json.Formatting.None));
        }
    }
}
