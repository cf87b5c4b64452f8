namespace QuaveVik.Zalvero.ProxyEndPointReader.Proxy {
	using QuaveVik.Zalvero.ProxyEndPointReader;
	using System;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(ConfigurationName="Proxy.IInboundService")]
	public interface IInboundService {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitPersonQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitPersonQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitPersonQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryPerson ttmbQueryPerson);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitVehicleQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitVehicleQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitVehicleQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryVehicle ttmbQueryVehicle);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitArticleQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitArticleQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitArticleQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryArticle ttmbQueryArticle);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitGunQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitGunQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitGunQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryGun ttmbQueryGun);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitBoatQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitBoatQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitBoatQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryBoat ttmbQueryBoat);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitCriminalHistoryQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitCriminalHistoryQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitCriminalHistoryQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryCriminalHistory ttmbQueryCriminalHistory);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitFreeFormQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitFreeFormQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitFreeFormQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryFreeForm ttmbQueryFreeForm);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitStateLogonQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitStateLogonQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitStateLogonQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBStateLogon ttmbStateLogon);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitStateLogoffQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitStateLogoffQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitStateLogoffQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBStateLogoff ttmbStateLogoff);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitBuilderQuery", ReplyAction="http://tempuri.org/IInboundService/SubmitBuilderQueryResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitBuilderQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryBuilder ttmbQueryBuilder);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/GetCjisMessages", ReplyAction="http://tempuri.org/IInboundService/GetCjisMessagesResponse")]
		System.Collections.Generic.List<QuaveVik.Zalvero.ProxyEndPointReader.Proxy.MbCjisMessage> GetCjisMessages(string tenantName, string agencyName);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInboundService/SubmitAlarmUpdate", ReplyAction="http://tempuri.org/IInboundService/SubmitAlarmUpdateResponse")]
		QuaveVik.Zalvero.ProxyEndPointReader.InboundUpdateResult SubmitAlarmUpdate(QuaveVik.Zalvero.ProxyEndPointReader.TTMBUpdateAlarm ttmbUpdateAlarm);
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class InboundServiceClient : System.ServiceModel.ClientBase<QuaveVik.Zalvero.ProxyEndPointReader.Proxy.IInboundService>, QuaveVik.Zalvero.ProxyEndPointReader.Proxy.IInboundService {
		
		public InboundServiceClient() {
		}
		
		public InboundServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public InboundServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public InboundServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public InboundServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitPersonQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryPerson ttmbQueryPerson) {
			return base.Channel.SubmitPersonQuery(ttmbQueryPerson);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitVehicleQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryVehicle ttmbQueryVehicle) {
			return base.Channel.SubmitVehicleQuery(ttmbQueryVehicle);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitArticleQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryArticle ttmbQueryArticle) {
			return base.Channel.SubmitArticleQuery(ttmbQueryArticle);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitGunQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryGun ttmbQueryGun) {
			return base.Channel.SubmitGunQuery(ttmbQueryGun);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitBoatQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryBoat ttmbQueryBoat) {
			return base.Channel.SubmitBoatQuery(ttmbQueryBoat);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitCriminalHistoryQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryCriminalHistory ttmbQueryCriminalHistory) {
			return base.Channel.SubmitCriminalHistoryQuery(ttmbQueryCriminalHistory);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitFreeFormQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryFreeForm ttmbQueryFreeForm) {
			return base.Channel.SubmitFreeFormQuery(ttmbQueryFreeForm);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitStateLogonQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBStateLogon ttmbStateLogon) {
			return base.Channel.SubmitStateLogonQuery(ttmbStateLogon);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitStateLogoffQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBStateLogoff ttmbStateLogoff) {
			return base.Channel.SubmitStateLogoffQuery(ttmbStateLogoff);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundQueryResult SubmitBuilderQuery(QuaveVik.Zalvero.ProxyEndPointReader.TTMBQueryBuilder ttmbQueryBuilder) {
			return base.Channel.SubmitBuilderQuery(ttmbQueryBuilder);
		}
		
		public System.Collections.Generic.List<QuaveVik.Zalvero.ProxyEndPointReader.Proxy.MbCjisMessage> GetCjisMessages(string tenantName, string agencyName) {
			return base.Channel.GetCjisMessages(tenantName, agencyName);
		}
		
		public QuaveVik.Zalvero.ProxyEndPointReader.InboundUpdateResult SubmitAlarmUpdate(QuaveVik.Zalvero.ProxyEndPointReader.TTMBUpdateAlarm ttmbUpdateAlarm) {
			return base.Channel.SubmitAlarmUpdate(ttmbUpdateAlarm);
		}
	}
}
