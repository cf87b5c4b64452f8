namespace QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy {
    
    
    /// <summary>
    /// Client proxy of ISecurityServiceContract, in the shape the WCF tool generates for the other service proxies.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SecurityServiceContractClient : System.ServiceModel.ClientBase<ISecurityServiceContract>, ISecurityServiceContract {
        
        public SecurityServiceContractClient() {
        }
        
        public SecurityServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecurityServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public QuaveVik.Zalvero.Dto.Security.Credential GetUserCredential(string username, string password, string system, string exePath, string agency) {
            return base.Channel.GetUserCredential(username, password, system, exePath, agency);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserCredential(string username, string password, string system, string exePath, string agency, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserCredential(username, password, system, exePath, agency, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuaveVik.Zalvero.Dto.Security.Credential EndGetUserCredential(System.IAsyncResult result) {
            return base.Channel.EndGetUserCredential(result);
        }
        
        public bool Ping() {
            return base.Channel.Ping();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPing(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPing(System.IAsyncResult result) {
            return base.Channel.EndPing(result);
        }
    }
}
