namespace Branerex.Contract {
    using System.Runtime.Serialization;

    #region Data Contract
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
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
    }
    #endregion
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.telecom.example/PublicSafety/contract/CadExchangePacket", ConfigurationName="ICadExchange")]
public interface ICadExchange {

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSQuery", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSQueryRespo" +
        "nse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void RMSQuery([System.ServiceModel.MessageParameterAttribute(Name="rmsQuery")] string rmsQuery1);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSQuery", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSQueryRespo" +
        "nse")]
    System.IAsyncResult BeginRMSQuery(string rmsQuery, System.AsyncCallback callback, object asyncState);

    void EndRMSQuery(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSRespon" +
        "se", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSResponseR" +
        "esponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void RMSResponse([System.ServiceModel.MessageParameterAttribute(Name="rmsResponse")] string rmsResponse1);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSRespon" +
        "se", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/RMSResponseR" +
        "esponse")]
    System.IAsyncResult BeginRMSResponse(string rmsResponse, System.AsyncCallback callback, object asyncState);

    void EndRMSResponse(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/SendMessa" +
        "ge", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/SendMessageR" +
        "esponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void SendMessage(string cadMessage);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/SendMessa" +
        "ge", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/SendMessageR" +
        "esponse")]
    System.IAsyncResult BeginSendMessage(string cadMessage, System.AsyncCallback callback, object asyncState);

    void EndSendMessage(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSClose" +
        "", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSCloseRespo" +
        "nse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void CFSClose(string incident);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSClose" +
        "", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSCloseRespo" +
        "nse")]
    System.IAsyncResult BeginCFSClose(string incident, System.AsyncCallback callback, object asyncState);

    void EndCFSClose(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/UnitStatus" +
        "Update", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/UnitStatus" +
        "UpdateResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void UnitStatusUpdate(string unitStatus);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/UnitStatus" +
        "Update", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/UnitStatus" +
        "UpdateResponse")]
    System.IAsyncResult BeginUnitStatusUpdate(string unitStatus, System.AsyncCallback callback, object asyncState);

    void EndUnitStatusUpdate(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryReque" +
        "st", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryReque" +
        "stResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void CFSQueryRequest(string cfsQuery);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryReque" +
        "st", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryReque" +
        "stResponse")]
    System.IAsyncResult BeginCFSQueryRequest(string cfsQuery, System.AsyncCallback callback, object asyncState);

    void EndCFSQueryRequest(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryRespo" +
        "nse", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryRespo" +
        "nseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(CadExchangeFault), Action="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault", Name="CadExchangeFault", Namespace="http://www.telecom.example/PublicSafety/contract/internal/CFS/v1.0/CadExchangeFault")]
    void CFSQueryResponse(string cfsResponse);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryRespo" +
        "nse", ReplyAction="http://www.telecom.example/PublicSafety/contract/CadExchangePacket/ICadExchange/CFSQueryRespo" +
        "nseResponse")]
    System.IAsyncResult BeginCFSQueryResponse(string cfsResponse, System.AsyncCallback callback, object asyncState);

    void EndCFSQueryResponse(System.IAsyncResult result);
}
