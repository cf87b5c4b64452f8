namespace QuaveVik.Zalvero.ProxyEndPointReader.SubProxy {
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	// The duplex subscription service of the message broker: a subscriber registers which agencies and
	// which response types it takes, and the broker calls Publish back with each response.
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public enum MessageType {
		[EnumMember] Response,
		[EnumMember] Hit,
		[EnumMember] NoHit,
		[EnumMember] StateAdmin,
		[EnumMember] NcicAdmin,
		[EnumMember] NletsAdmin,
		[EnumMember] NcicDelayedHit,
		[EnumMember] Error,
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public enum InboundEventIDType {
		[EnumMember] TTMBResponse,
		[EnumMember] ProxyStatus,
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class InboundSubscription {
		[DataMember] public string TenantName { get; set; }
		[DataMember] public List<SubscriberSystem> SubscriberSystems { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class SubscriberSystem {
		[DataMember] public string SystemName { get; set; }
		[DataMember] public List<SubscriberRestrictedMessageKey> SubscriberRestrictedMessageKeys { get; set; }
		[DataMember] public List<SubscriberAgency> SubscriberAgencies { get; set; }
		[DataMember] public List<MsgSubscription> AllowedResponses { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class SubscriberRestrictedMessageKey { [DataMember] public string MessageKey { get; set; } }
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class SubscriberAgency {
		[DataMember] public string AgencyName { get; set; }
		[DataMember] public string DeviceORI { get; set; }
		[DataMember] public string PersonnelId { get; set; }
		[DataMember] public string UnitId { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class MsgSubscription { [DataMember] public MessageType MessageType { get; set; } }
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class TTMBResponse {
		[DataMember] public QueryHeader Header { get; set; }
		[DataMember] public string MessageKey { get; set; }
		[DataMember] public MessageType MessageType { get; set; }
		[DataMember] public string Message { get; set; }
	}
	
	[DataContract(Namespace="Quavevik.MessageBroker.Subscription")]
	public class InboundSubscriptionModel { [DataMember] public TTMBResponse TTMBResponse { get; set; } }
	
	[ServiceContract(ConfigurationName="SubProxy.IInboundSubscribeService", CallbackContract=typeof(IInboundSubscribeServiceCallback))]
	public interface IInboundSubscribeService {
		[OperationContract(Action="http://tempuri.org/IInboundSubscribeService/Subscribe", ReplyAction="http://tempuri.org/IInboundSubscribeService/SubscribeResponse")]
		bool Subscribe(InboundEventIDType eventIdType, InboundSubscription inboundSubscription);
	}
	
	public interface IInboundSubscribeServiceCallback {
		[OperationContract(IsOneWay=true, Action="http://tempuri.org/IInboundSubscribeService/Publish")]
		void Publish(InboundSubscriptionModel e, InboundEventIDType eventIdType);
	}
	
	public class InboundSubscribeServiceClient : DuplexClientBase<IInboundSubscribeService>, IInboundSubscribeService {
		public InboundSubscribeServiceClient(InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
				base(callbackInstance, binding, remoteAddress) {
		}
		
		public bool Subscribe(InboundEventIDType eventIdType, InboundSubscription inboundSubscription) {
			return base.Channel.Subscribe(eventIdType, inboundSubscription);
		}
	}
}

namespace QuaveVik.Zalvero.ProxyEndPointReader.PropertyProvider {
	// ProxyAlgorithms imports this namespace but uses no type of it; it holds no public type in this build.
	internal static class NamespaceDoc { }
}
