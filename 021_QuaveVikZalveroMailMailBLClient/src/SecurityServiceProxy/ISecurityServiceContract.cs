namespace QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy {
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="SecurityServiceProxy.ISecurityServiceContract", SessionMode=SessionMode.Required)]
    public interface ISecurityServiceContract {
        
        [OperationContractAttribute(Action="http://tempuri.org/ISecurityServiceContract/GetUserCredential", ReplyAction="http://tempuri.org/ISecurityServiceContract/GetUserCredentialResponse")]
        QuaveVik.Zalvero.Dto.Security.Credential GetUserCredential(string username, string password, string system, string exePath, string agency);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISecurityServiceContract/GetUserCredential", ReplyAction="http://tempuri.org/ISecurityServiceContract/GetUserCredentialResponse")]
        System.IAsyncResult BeginGetUserCredential(string username, string password, string system, string exePath, string agency, System.AsyncCallback callback, object asyncState);
        
        QuaveVik.Zalvero.Dto.Security.Credential EndGetUserCredential(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/ISecurityServiceContract/Ping", ReplyAction="http://tempuri.org/ISecurityServiceContract/PingResponse")]
        bool Ping();
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISecurityServiceContract/Ping", ReplyAction="http://tempuri.org/ISecurityServiceContract/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        bool EndPing(System.IAsyncResult result);
    }
}
