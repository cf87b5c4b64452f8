using System;
using System.Threading;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.ClientHost;
using QuaveVik.Zalvero.Cad2Cad.ServiceLibrary;
using Xunit;

namespace Cad2Cad.Tests
{
    // 105's side of the exchange, from just behind its licence check: 165 hosts 164's service on 127.0.0.1,
    // 134's client sends to it (both ends in App.config).
    public class ExchangeTests
    {
        static void Exchange(Action<Cad2CadServiceHost<Cad2CadExchange>, ClientHost> job)
        {
            var host = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
            host.Open();
            try
            {
                using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                {
                    client.OpenChannel();
                    job(host, client);
                }
            }
            finally
            {
                host.Abort();
            }
        }

        [Fact]
        public void SentMessageReachesTheExchangeHandler()
        {
            Exchange((host, client) =>
            {
                var got = new ManualResetEvent(false);
                host.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                client.SendMessage("<CadMessage><Text>TEST</Text></CadMessage>");
                Assert.Null(client.Error);
                Assert.True(got.WaitOne(10000));
                Assert.Equal("<CadMessage><Text>TEST</Text></CadMessage>", host.ReceivedPacket);
            });
        }

        [Fact]
        public void HeartbeatReturnsTheServerName()
        {
            Exchange((host, client) =>
                Assert.Equal(Environment.MachineName, client.SubmitHeartbeat(Environment.MachineName)));
        }

        [Fact]
        public void DisposedHostFreesItsAddressForTheNextHost()
        {
            using (var host = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange()))
            {
                host.Open();
            }

            // As 105 does on a restart: a new host on the same address.
            Exchange((host, client) =>
                Assert.Equal(Environment.MachineName, client.SubmitHeartbeat(Environment.MachineName)));
        }
    }
}
