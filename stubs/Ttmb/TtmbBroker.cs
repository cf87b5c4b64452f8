// Stand-in for the TTMB message broker's WCF services, written from 024's contracts: the inbound service
// (IInboundService, net.tcp://127.0.0.1:port/InboundService) and the duplex subscription service
// (IInboundSubscribeService, net.tcp://127.0.0.1:port+1/InboundSubscribeService: Mono cannot share one port between two
// endpoints), security None on both.
// - Subscribe keeps the subscription and the caller's callback channel.
// - A query is kept (Received) and acknowledged with an InboundQueryResult (no search value: Success false and an
//   Error); its answer is then published as a TTMBResponse to each subscription of its tenant that names its
//   sending agency and allows the response type: the records ("key<TAB>text[<TAB>MessageType]") whose key is
//   one of the query's values, as Hit (or the type given), else NoHit "No records found".
// - Send publishes an unsolicited message (e.g. StateAdmin) of the given type to every subscription allowing it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.ProxyEndPointReader;
using QuaveVik.Zalvero.ProxyEndPointReader.Proxy;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.Ttmb
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class TtmbBroker : IInboundService, IInboundSubscribeService, IDisposable
    {
        public Action<string> Log = s => { };
        public readonly List<string> Received = new List<string>();
        private readonly string[] _records;
        private readonly ServiceHost _host;
        private readonly List<KeyValuePair<InboundSubscription, IInboundSubscribeServiceCallback>> _subscribers = new List<KeyValuePair<InboundSubscription, IInboundSubscribeServiceCallback>>();

        public TtmbBroker(int port, string[] records)
        {
            _records = records;
            _host = new ServiceHost(this);
            _host.AddServiceEndpoint(typeof(IInboundService), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:" + port + "/InboundService");
            _host.AddServiceEndpoint(typeof(IInboundSubscribeService), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:" + (port + 1) + "/InboundSubscribeService");
            _host.Open();
        }

        public bool Subscribe(InboundEventIDType eventIdType, InboundSubscription inboundSubscription)
        {
            lock (_subscribers)
                _subscribers.Add(new KeyValuePair<InboundSubscription, IInboundSubscribeServiceCallback>(inboundSubscription, OperationContext.Current.GetCallbackChannel<IInboundSubscribeServiceCallback>()));
            Log("Subscribe " + eventIdType + " " + inboundSubscription.TenantName + " " + string.Join(";", inboundSubscription.SubscriberSystems.SelectMany(s => s.SubscriberAgencies).Select(a => a.AgencyName)));
            return true;
        }

        public void Send(MessageType type, string message)
        {
            Publish(new TTMBResponse { Header = new QueryHeader(), MessageType = type, Message = message }, null);
        }

        private InboundQueryResult Answer<T>(T query, QueryHeader header)
        {
            StringWriter text = new StringWriter();
            using (var writer = System.Xml.XmlWriter.Create(text))
                new DataContractSerializer(typeof(T)).WriteObject(writer, query);
            lock (Received) Received.Add(text.ToString());
            Log("Query " + text);
            List<string> values = XDocument.Parse(text.ToString()).Descendants().Where(e => !e.HasElements && e.Value.Length > 0).Select(e => e.Value).ToList();
            List<string> keys = header.GetType().GetProperties().Where(p => p.PropertyType == typeof(string)).Select(p => (string)p.GetValue(header)).ToList();
            values.RemoveAll(v => keys.Contains(v) || v == header.TransactionType || (header.SystemContext != null && v == header.SystemContext.Value));
            if (values.Count == 0)
                return new InboundQueryResult { Success = false, Errors = new List<Error> { new Error { FieldName = header.TransactionType, ErrorMessage = "No search value" } } };
            string[][] hits = _records.Select(r => r.Split('\t')).Where(r => values.Any(v => string.Equals(v, r[0], StringComparison.OrdinalIgnoreCase))).ToArray();
            TTMBResponse response = new TTMBResponse { Header = header, MessageKey = header.TransactionType, MessageType = hits.Length == 0 ? MessageType.NoHit : hits[0].Length > 2 ? (MessageType)Enum.Parse(typeof(MessageType), hits[0][2]) : MessageType.Hit, Message = hits.Length == 0 ? "No records found" : string.Join(Environment.NewLine, hits.Select(h => h[1])) };
            ThreadPool.QueueUserWorkItem(o => Publish(response, header.AgencyName));
            return new InboundQueryResult { Success = true, Errors = new List<Error>() };
        }

        private void Publish(TTMBResponse response, string agency)
        {
            KeyValuePair<InboundSubscription, IInboundSubscribeServiceCallback>[] subscribers;
            lock (_subscribers) subscribers = _subscribers.ToArray();
            foreach (var s in subscribers.Where(s => (agency == null || s.Key.TenantName == response.Header.TenantName) && s.Key.SubscriberSystems.Any(y => (agency == null || y.SubscriberAgencies.Any(a => a.AgencyName == agency)) && y.AllowedResponses.Any(r => r.MessageType == response.MessageType))))
            {
                try { s.Value.Publish(new InboundSubscriptionModel { TTMBResponse = response }, InboundEventIDType.TTMBResponse); Log("Publish " + response.MessageType + " " + response.Message); }
                catch (Exception e) { Log("Publish failed " + e.Message); lock (_subscribers) _subscribers.Remove(s); }
            }
        }

        public InboundQueryResult SubmitPersonQuery(TTMBQueryPerson q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitVehicleQuery(TTMBQueryVehicle q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitArticleQuery(TTMBQueryArticle q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitGunQuery(TTMBQueryGun q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitBoatQuery(TTMBQueryBoat q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitCriminalHistoryQuery(TTMBQueryCriminalHistory q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitFreeFormQuery(TTMBQueryFreeForm q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitStateLogonQuery(TTMBStateLogon q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitStateLogoffQuery(TTMBStateLogoff q) { return Answer(q, q.Header); }
        public InboundQueryResult SubmitBuilderQuery(TTMBQueryBuilder q) { return Answer(q, q.Header); }
        public List<MbCjisMessage> GetCjisMessages(string tenantName, string agencyName) { return new List<MbCjisMessage>(); }
        public InboundUpdateResult SubmitAlarmUpdate(TTMBUpdateAlarm q) { return new InboundUpdateResult { Success = Answer(q, q.Header).Success }; }

        public void Dispose()
        {
            _host.Abort();
        }
    }
}
