namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPMiscellaneousRequest", WrapperNamespace="http://IJPMiscellaneousDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPMiscellaneousRequestRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPMiscellaneousDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public System.Xml.XmlDocument miscellaneousRequest;
        
        public sendIJPMiscellaneousRequestRequest() {
        }
        
        public sendIJPMiscellaneousRequestRequest(System.Xml.XmlDocument miscellaneousRequest) {
            this.miscellaneousRequest = miscellaneousRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPMiscellaneousRequestResponse", WrapperNamespace="http://IJPMiscellaneousDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPMiscellaneousRequestResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPMiscellaneousDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public string sendIJPMiscellaneousRequestReturn;
        
        public sendIJPMiscellaneousRequestResponse() {
        }
        
        public sendIJPMiscellaneousRequestResponse(string sendIJPMiscellaneousRequestReturn) {
            this.sendIJPMiscellaneousRequestReturn = sendIJPMiscellaneousRequestReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MiscellaneousDomainWSClient : System.ServiceModel.ClientBase<IMiscellaneousDomainWS>, IMiscellaneousDomainWS {
        
        public MiscellaneousDomainWSClient() {
        }
        
        public MiscellaneousDomainWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MiscellaneousDomainWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MiscellaneousDomainWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MiscellaneousDomainWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GALROTIX.Contracts.sendIJPMiscellaneousRequestResponse GALROTIX.Contracts.IMiscellaneousDomainWS.sendIJPMiscellaneousRequest(GALROTIX.Contracts.sendIJPMiscellaneousRequestRequest request) {
            return base.Channel.sendIJPMiscellaneousRequest(request);
        }
        
        public string sendIJPMiscellaneousRequest(System.Xml.XmlDocument miscellaneousRequest) {
            GALROTIX.Contracts.sendIJPMiscellaneousRequestRequest inValue = new GALROTIX.Contracts.sendIJPMiscellaneousRequestRequest();
            inValue.miscellaneousRequest = miscellaneousRequest;
            GALROTIX.Contracts.sendIJPMiscellaneousRequestResponse retVal = ((GALROTIX.Contracts.IMiscellaneousDomainWS)(this)).sendIJPMiscellaneousRequest(inValue);
            return retVal.sendIJPMiscellaneousRequestReturn;
        }
    }
}
