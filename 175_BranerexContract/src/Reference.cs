[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="Cad2CadExchangeFault", Namespace="http://schemas.datacontract.org/2004/07/")]
public class Cad2CadExchangeFault : object, System.Runtime.Serialization.IExtensibleDataObject {
    
    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    private Branerex.Contract.Header HeaderField;
    
    private string MessageField;
    
    private string MessageTypeField;
    
    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Branerex.Contract.Header Header {
        get {
            return this.HeaderField;
        }
        set {
            this.HeaderField = value;
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Message {
        get {
            return this.MessageField;
        }
        set {
            this.MessageField = value;
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string MessageType {
        get {
            return this.MessageTypeField;
        }
        set {
            this.MessageTypeField = value;
        }
    }
}


namespace Branerex.Contract {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Header", Namespace="http://schemas.datacontract.org/2004/07/Branerex.Contract")]
    public class Header : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Agencyk__BackingFieldField;
        
        private string FromIDk__BackingFieldField;
        
        private string FromServerk__BackingFieldField;
        
        private string Jurisdictionk__BackingFieldField;
        
        private string MaxRepliesk__BackingFieldField;
        
        private string OperatorIDk__BackingFieldField;
        
        private string QueryTypek__BackingFieldField;
        
        private string QueueNamek__BackingFieldField;
        
        private string TimeStampk__BackingFieldField;
        
        private string ToIDk__BackingFieldField;
        
        private string TransIDk__BackingFieldField;
        
        private string WSIDk__BackingFieldField;
        
        private string Zonek__BackingFieldField;
        
        private string Apik__BackingFieldField;
        
        private string SubmissionIDk__BackingFieldField;
        
        private string Districtk__BackingFieldField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Agency>k__BackingField", IsRequired=true)]
        public string Agencyk__BackingField {
            get {
                return this.Agencyk__BackingFieldField;
            }
            set {
                this.Agencyk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<FromID>k__BackingField", IsRequired=true)]
        public string FromIDk__BackingField {
            get {
                return this.FromIDk__BackingFieldField;
            }
            set {
                this.FromIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<FromServer>k__BackingField", IsRequired=true)]
        public string FromServerk__BackingField {
            get {
                return this.FromServerk__BackingFieldField;
            }
            set {
                this.FromServerk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Jurisdiction>k__BackingField", IsRequired=true)]
        public string Jurisdictionk__BackingField {
            get {
                return this.Jurisdictionk__BackingFieldField;
            }
            set {
                this.Jurisdictionk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<MaxReplies>k__BackingField", IsRequired=true)]
        public string MaxRepliesk__BackingField {
            get {
                return this.MaxRepliesk__BackingFieldField;
            }
            set {
                this.MaxRepliesk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<OperatorID>k__BackingField", IsRequired=true)]
        public string OperatorIDk__BackingField {
            get {
                return this.OperatorIDk__BackingFieldField;
            }
            set {
                this.OperatorIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<QueryType>k__BackingField", IsRequired=true)]
        public string QueryTypek__BackingField {
            get {
                return this.QueryTypek__BackingFieldField;
            }
            set {
                this.QueryTypek__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<QueueName>k__BackingField", IsRequired=true)]
        public string QueueNamek__BackingField {
            get {
                return this.QueueNamek__BackingFieldField;
            }
            set {
                this.QueueNamek__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<TimeStamp>k__BackingField", IsRequired=true)]
        public string TimeStampk__BackingField {
            get {
                return this.TimeStampk__BackingFieldField;
            }
            set {
                this.TimeStampk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<ToID>k__BackingField", IsRequired=true)]
        public string ToIDk__BackingField {
            get {
                return this.ToIDk__BackingFieldField;
            }
            set {
                this.ToIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<TransID>k__BackingField", IsRequired=true)]
        public string TransIDk__BackingField {
            get {
                return this.TransIDk__BackingFieldField;
            }
            set {
                this.TransIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<WSID>k__BackingField", IsRequired=true)]
        public string WSIDk__BackingField {
            get {
                return this.WSIDk__BackingFieldField;
            }
            set {
                this.WSIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Zone>k__BackingField", IsRequired=true)]
        public string Zonek__BackingField {
            get {
                return this.Zonek__BackingFieldField;
            }
            set {
                this.Zonek__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Api>k__BackingField", IsRequired=true)]
        public string Apik__BackingField {
            get {
                return this.Apik__BackingFieldField;
            }
            set {
                this.Apik__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<SubmissionID>k__BackingField", IsRequired=true)]
        public string SubmissionIDk__BackingField {
            get {
                return this.SubmissionIDk__BackingFieldField;
            }
            set {
                this.SubmissionIDk__BackingFieldField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<District>k__BackingField", IsRequired=true)]
        public string Districtk__BackingField {
            get {
                return this.Districtk__BackingFieldField;
            }
            set {
                this.Districtk__BackingFieldField = value;
            }
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.carrier.example/PublicSafety/contract/CadExchangePacket", ConfigurationName="ICad2CadExchange")]
public interface ICad2CadExchange {

    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSQuery" +
        "", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSQueryResp" +
        "onse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void RMSQuery([System.ServiceModel.MessageParameterAttribute(Name="rmsQuery")] string rmsQuery1);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSQuery" +
        "", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSQueryResp" +
        "onse")]
    System.IAsyncResult BeginRMSQuery(string rmsQuery, System.AsyncCallback callback, object asyncState);
    
    void EndRMSQuery(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSRespons" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSRespons" +
        "eResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void RMSResponse([System.ServiceModel.MessageParameterAttribute(Name="rmsResponse")] string rmsResponse1);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSRespons" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/RMSRespons" +
        "eResponse")]
    System.IAsyncResult BeginRMSResponse(string rmsResponse, System.AsyncCallback callback, object asyncState);
    
    void EndRMSResponse(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SendMessag" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SendMessag" +
        "eResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void SendMessage(string cadMessage);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SendMessag" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SendMessag" +
        "eResponse")]
    System.IAsyncResult BeginSendMessage(string cadMessage, System.AsyncCallback callback, object asyncState);
    
    void EndSendMessage(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSClos" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSClos" +
        "eResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void CFSClose(string incident);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSClos" +
        "e", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSClos" +
        "eResponse")]
    System.IAsyncResult BeginCFSClose(string incident, System.AsyncCallback callback, object asyncState);
    
    void EndCFSClose(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/UnitStatusUp" +
        "date", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/UnitStatusUp" +
        "dateResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void UnitStatusUpdate(string unitStatus);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/UnitStatusUp" +
        "date", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/UnitStatusUp" +
        "dateResponse")]
    System.IAsyncResult BeginUnitStatusUpdate(string unitStatus, System.AsyncCallback callback, object asyncState);
    
    void EndUnitStatusUpdate(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryReque" +
        "st", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryReque" +
        "stResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void CFSQueryRequest(string cfsQuery);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryReque" +
        "st", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryReque" +
        "stResponse")]
    System.IAsyncResult BeginCFSQueryRequest(string cfsQuery, System.AsyncCallback callback, object asyncState);
    
    void EndCFSQueryRequest(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryRes" +
        "ponse", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryRes" +
        "ponseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void CFSQueryResponse(string cfsResponse);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryRes" +
        "ponse", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CFSQueryRes" +
        "ponseResponse")]
    System.IAsyncResult BeginCFSQueryResponse(string cfsResponse, System.AsyncCallback callback, object asyncState);
    
    void EndCFSQueryResponse(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitAssi" +
        "gnUpdate", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitAssi" +
        "gnUpdateResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void SubmitAssignUpdate(string submitAssign);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitAssi" +
        "gnUpdate", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitAssi" +
        "gnUpdateResponse")]
    System.IAsyncResult BeginSubmitAssignUpdate(string submitAssign, System.AsyncCallback callback, object asyncState);
    
    void EndSubmitAssignUpdate(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/ServiceReSy" +
        "nc", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/ServiceReSy" +
        "ncResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void ServiceReSync(bool reSync);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/ServiceReSy" +
        "nc", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/ServiceReSy" +
        "ncResponse")]
    System.IAsyncResult BeginServiceReSync(bool reSync, System.AsyncCallback callback, object asyncState);
    
    void EndServiceReSync(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/Responder" +
        "ReSync", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/Responder" +
        "ReSyncResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void ResponderReSync(string responderReSync);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/Responder" +
        "ReSync", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/Responder" +
        "ReSyncResponse")]
    System.IAsyncResult BeginResponderReSync(string responderReSync, System.AsyncCallback callback, object asyncState);
    
    void EndResponderReSync(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CallReSyn" +
        "c", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CallReSyn" +
        "cResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    void CallReSync(string callReSync);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CallReSyn" +
        "c", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/CallReSyn" +
        "cResponse")]
    System.IAsyncResult BeginCallReSync(string callReSync, System.AsyncCallback callback, object asyncState);
    
    void EndCallReSync(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitHeartbeat" +
        "", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitHeartbeat" +
        "Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cad2CadExchangeFault), Action="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExchangeFault", Name="Cad2CadExchangeFault", Namespace="http://www.carrier.example/PublicSafety/contract/internal/CFS/v1.0/Cad2CadExcha" +
        "ngeFault")]
    string SubmitHeartbeat(string myIP);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitHeartbeat" +
        "", ReplyAction="http://www.carrier.example/PublicSafety/contract/CadExchangePacket/ICad2CadExchange/SubmitHeartbeat" +
        "Response")]
    System.IAsyncResult BeginSubmitHeartbeat(string myIP, System.AsyncCallback callback, object asyncState);
    
    string EndSubmitHeartbeat(System.IAsyncResult result);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class Cad2CadExchangeClient : System.ServiceModel.ClientBase<ICad2CadExchange>, ICad2CadExchange {

    public Cad2CadExchangeClient() {
    }
    
    public Cad2CadExchangeClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public Cad2CadExchangeClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public Cad2CadExchangeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public Cad2CadExchangeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public void RMSQuery(string rmsQuery1) {
        base.Channel.RMSQuery(rmsQuery1);
    }
    
    public System.IAsyncResult BeginRMSQuery(string rmsQuery, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginRMSQuery(rmsQuery, callback, asyncState);
    }
    
    public void EndRMSQuery(System.IAsyncResult result) {
        base.Channel.EndRMSQuery(result);
    }
    
    public void RMSResponse(string rmsResponse1) {
        base.Channel.RMSResponse(rmsResponse1);
    }
    
    public System.IAsyncResult BeginRMSResponse(string rmsResponse, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginRMSResponse(rmsResponse, callback, asyncState);
    }
    
    public void EndRMSResponse(System.IAsyncResult result) {
        base.Channel.EndRMSResponse(result);
    }
    
    public void SendMessage(string cadMessage) {
        base.Channel.SendMessage(cadMessage);
    }
    
    public System.IAsyncResult BeginSendMessage(string cadMessage, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginSendMessage(cadMessage, callback, asyncState);
    }
    
    public void EndSendMessage(System.IAsyncResult result) {
        base.Channel.EndSendMessage(result);
    }
    
    public void CFSClose(string incident) {
        base.Channel.CFSClose(incident);
    }
    
    public System.IAsyncResult BeginCFSClose(string incident, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCFSClose(incident, callback, asyncState);
    }
    
    public void EndCFSClose(System.IAsyncResult result) {
        base.Channel.EndCFSClose(result);
    }
    
    public void UnitStatusUpdate(string unitStatus) {
        base.Channel.UnitStatusUpdate(unitStatus);
    }
    
    public System.IAsyncResult BeginUnitStatusUpdate(string unitStatus, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginUnitStatusUpdate(unitStatus, callback, asyncState);
    }
    
    public void EndUnitStatusUpdate(System.IAsyncResult result) {
        base.Channel.EndUnitStatusUpdate(result);
    }
    
    public void CFSQueryRequest(string cfsQuery) {
        base.Channel.CFSQueryRequest(cfsQuery);
    }
    
    public System.IAsyncResult BeginCFSQueryRequest(string cfsQuery, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCFSQueryRequest(cfsQuery, callback, asyncState);
    }
    
    public void EndCFSQueryRequest(System.IAsyncResult result) {
        base.Channel.EndCFSQueryRequest(result);
    }
    
    public void CFSQueryResponse(string cfsResponse) {
        base.Channel.CFSQueryResponse(cfsResponse);
    }
    
    public System.IAsyncResult BeginCFSQueryResponse(string cfsResponse, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCFSQueryResponse(cfsResponse, callback, asyncState);
    }
    
    public void EndCFSQueryResponse(System.IAsyncResult result) {
        base.Channel.EndCFSQueryResponse(result);
    }
    
    public void SubmitAssignUpdate(string assign) {
        base.Channel.SubmitAssignUpdate(assign);
    }
    
    public System.IAsyncResult BeginSubmitAssignUpdate(string assign, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginSubmitAssignUpdate(assign, callback, asyncState);
    }
    
    public void EndSubmitAssignUpdate(System.IAsyncResult result) {
        base.Channel.EndSubmitAssignUpdate(result);
    }
    
    public void ServiceReSync(bool reSync) {
        base.Channel.ServiceReSync(reSync);
    }
    
    public System.IAsyncResult BeginServiceReSync(bool reSync, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginServiceReSync(reSync, callback, asyncState);
    }
    
    public void EndServiceReSync(System.IAsyncResult result) {
        base.Channel.EndServiceReSync(result);
    }
    
    public void ResponderReSync(string responderReSync) {
        base.Channel.ResponderReSync(responderReSync);
    }
    
    public System.IAsyncResult BeginResponderReSync(string responderReSync, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginResponderReSync(responderReSync, callback, asyncState);
    }
    
    public void EndResponderReSync(System.IAsyncResult result) {
        base.Channel.EndResponderReSync(result);
    }
    
    public void CallReSync(string callReSync) {
        base.Channel.CallReSync(callReSync);
    }
    
    public System.IAsyncResult BeginCallReSync(string callReSync, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCallReSync(callReSync, callback, asyncState);
    }
    
    public void EndCallReSync(System.IAsyncResult result) {
        base.Channel.EndCallReSync(result);
    }
    
    public string SubmitHeartbeat(string myIP) {
        return base.Channel.SubmitHeartbeat(myIP);
    }
    
    public System.IAsyncResult BeginSubmitHeartbeat(string myIP, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginSubmitHeartbeat(myIP, callback, asyncState);
    }
    
    public string EndSubmitHeartbeat(System.IAsyncResult result) {
        return base.Channel.EndSubmitHeartbeat(result);
    }
}
