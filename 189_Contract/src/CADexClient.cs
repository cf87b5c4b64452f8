using System.Runtime.Serialization;

#region Data Contract
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Runtime.Serialization.DataContractAttribute(Name="CadExchangeFault", Namespace="http://schemas.datacontract.org/2004/07/")]
public class CadExchangeFault : object, System.Runtime.Serialization.IExtensibleDataObject {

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
#endregion

#region Endpoint interface
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class CadExchangeClient : System.ServiceModel.ClientBase<ICadExchange>, ICadExchange {

    public CadExchangeClient() {
    }

    public CadExchangeClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }

    public CadExchangeClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }

    public CadExchangeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }

    public CadExchangeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
}
#endregion
