namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPPersonRequest", WrapperNamespace="http://IJPPersonDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPPersonRequestRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPPersonDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public System.Xml.XmlDocument personRequest;
        
        public sendIJPPersonRequestRequest() {
        }
        
        public sendIJPPersonRequestRequest(System.Xml.XmlDocument personRequest) {
            this.personRequest = personRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPPersonRequestResponse", WrapperNamespace="http://IJPPersonDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class sendIJPPersonRequestResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://IJPPersonDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        public string sendIJPPersonRequestReturn;
        
        public sendIJPPersonRequestResponse() {
        }
        
        public sendIJPPersonRequestResponse(string sendIJPPersonRequestReturn) {
            this.sendIJPPersonRequestReturn = sendIJPPersonRequestReturn;
        }
    }
}
