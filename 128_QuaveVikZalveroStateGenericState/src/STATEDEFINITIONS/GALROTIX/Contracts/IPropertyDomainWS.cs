namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPPropertyRequest", WrapperNamespace="http://IJPPropertyDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPPropertyRequestRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPPropertyDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public System.Xml.XmlDocument propertyRequest;
        
        public sendIJPPropertyRequestRequest() {
        }
        
        public sendIJPPropertyRequestRequest(System.Xml.XmlDocument propertyRequest) {
            this.propertyRequest = propertyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPPropertyRequestResponse", WrapperNamespace="http://IJPPropertyDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPPropertyRequestResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPPropertyDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public string sendIJPPropertyRequestReturn;
        
        public sendIJPPropertyRequestResponse() {
        }
        
        public sendIJPPropertyRequestResponse(string sendIJPPropertyRequestReturn) {
            this.sendIJPPropertyRequestReturn = sendIJPPropertyRequestReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PropertyDomainWSClient : System.ServiceModel.ClientBase<IPropertyDomainWS>, IPropertyDomainWS {
        
        public PropertyDomainWSClient() {
        }
        
        public PropertyDomainWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PropertyDomainWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PropertyDomainWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PropertyDomainWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GALROTIX.Contracts.sendIJPPropertyRequestResponse GALROTIX.Contracts.IPropertyDomainWS.sendIJPPropertyRequest(GALROTIX.Contracts.sendIJPPropertyRequestRequest request) {
            return base.Channel.sendIJPPropertyRequest(request);
        }
        
        public string sendIJPPropertyRequest(System.Xml.XmlDocument propertyRequest) {
            GALROTIX.Contracts.sendIJPPropertyRequestRequest inValue = new GALROTIX.Contracts.sendIJPPropertyRequestRequest();
            inValue.propertyRequest = propertyRequest;
            GALROTIX.Contracts.sendIJPPropertyRequestResponse retVal = ((GALROTIX.Contracts.IPropertyDomainWS)(this)).sendIJPPropertyRequest(inValue);
            return retVal.sendIJPPropertyRequestReturn;
        }
    }
}
