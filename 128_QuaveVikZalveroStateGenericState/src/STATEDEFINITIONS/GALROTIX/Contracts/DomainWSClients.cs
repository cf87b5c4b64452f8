namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PersonDomainWSClient : System.ServiceModel.ClientBase<QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IPersonDomainWS>, QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IPersonDomainWS
    {
        public PersonDomainWSClient()
        {
        }
        
        public PersonDomainWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public PersonDomainWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PersonDomainWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public PersonDomainWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPPersonRequestResponse QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IPersonDomainWS.sendIJPPersonRequest(QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPPersonRequestRequest request)
        {
            return base.Channel.sendIJPPersonRequest(request);
        }
        
        public string sendIJPPersonRequest(System.Xml.XmlDocument personRequest)
        {
            QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPPersonRequestRequest inValue = new QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPPersonRequestRequest();
            inValue.personRequest = personRequest;
            QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPPersonRequestResponse retVal = ((QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IPersonDomainWS)(this)).sendIJPPersonRequest(inValue);
            return retVal.sendIJPPersonRequestReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPRegistrationRequest", WrapperNamespace="http://RegistrationDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    public class sendIJPRegistrationRequestRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://RegistrationDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Xml.XmlDocument registrationRequest;
        
        public sendIJPRegistrationRequestRequest()
        {
        }
        
        public sendIJPRegistrationRequestRequest(System.Xml.XmlDocument registrationRequest)
        {
            this.registrationRequest = registrationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendIJPRegistrationRequestResponse", WrapperNamespace="http://RegistrationDomainWS.ws.ijp.ij.state.ny.us", IsWrapped=true)]
    public class sendIJPRegistrationRequestResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://RegistrationDomainWS.ws.ijp.ij.state.ny.us", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sendIJPRegistrationRequestReturn;
        
        public sendIJPRegistrationRequestResponse()
        {
        }
        
        public sendIJPRegistrationRequestResponse(string sendIJPRegistrationRequestReturn)
        {
            this.sendIJPRegistrationRequestReturn = sendIJPRegistrationRequestReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RegistrationDomainWSClient : System.ServiceModel.ClientBase<QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IRegistrationDomainWS>, QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IRegistrationDomainWS
    {
        public RegistrationDomainWSClient()
        {
        }
        
        public RegistrationDomainWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public RegistrationDomainWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public RegistrationDomainWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public RegistrationDomainWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPRegistrationRequestResponse QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IRegistrationDomainWS.sendIJPRegistrationRequest(QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPRegistrationRequestRequest request)
        {
            return base.Channel.sendIJPRegistrationRequest(request);
        }
        
        public string sendIJPRegistrationRequest(System.Xml.XmlDocument registrationRequest)
        {
            QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPRegistrationRequestRequest inValue = new QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPRegistrationRequestRequest();
            inValue.registrationRequest = registrationRequest;
            QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.sendIJPRegistrationRequestResponse retVal = ((QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Contracts.IRegistrationDomainWS)(this)).sendIJPRegistrationRequest(inValue);
            return retVal.sendIJPRegistrationRequestReturn;
        }
    }
}
