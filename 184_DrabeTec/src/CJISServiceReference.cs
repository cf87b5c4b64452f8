// Client proxies of the SOAP services that the gateway calls (web references): the state's OBSANO (v2) and CJIS (v3)
// services and the local OBSANO service, with the contract of the CJIS service that 007 serves
// (CJISServiceSoapBinding: processRequest, processResponse, processEvent, verify; literal, bare).
namespace DrabeTec.CJISService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [WebServiceBinding(Name="CJISServiceSoapBinding", Namespace=CJISService.Ns)]
    [DesignerCategory("code")]
    public class CJISService : SoapHttpClientProtocol {
        internal const string Ns = "http://server.service.cjis.telredex.com/";
        
        public CJISService() : this(global::DrabeTec.Properties.Settings.Default.DrabeTec_CJISService_CJISService) {
        }
        
        protected CJISService(string url) {
            this.Url = url;
        }
        
        [SoapDocumentMethod("/processRequest", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace=Ns, IsNullable=true)]
        public string processRequest([XmlElement(Namespace=Ns, IsNullable=true)] string strRequestArg) {
            return (string)this.Invoke("processRequest", new object[] { strRequestArg })[0];
        }
        
        [SoapDocumentMethod("/processResponse", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace=Ns, IsNullable=true)]
        public string processResponse([XmlElement(Namespace=Ns, IsNullable=true)] string strResponseArg) {
            return (string)this.Invoke("processResponse", new object[] { strResponseArg })[0];
        }
        
        [SoapDocumentMethod("/processEvent", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace=Ns, IsNullable=true)]
        public string processEvent([XmlElement(Namespace=Ns, IsNullable=true)] string strEventArg) {
            return (string)this.Invoke("processEvent", new object[] { strEventArg })[0];
        }
        
        [SoapDocumentMethod("/verify", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("strResponse", Namespace=Ns, IsNullable=true)]
        public string verify() {
            return (string)this.Invoke("verify", new object[0])[0];
        }
    }
    
    public class processRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal processRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public class processResponseCompletedEventArgs : processRequestCompletedEventArgs {
        internal processResponseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public class processEventCompletedEventArgs : processRequestCompletedEventArgs {
        internal processEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public class verifyCompletedEventArgs : processRequestCompletedEventArgs {
        internal verifyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
}

namespace DrabeTec.OBSANOService1 {
    // The state's OBSANO (v2) service, called as the CJIS one.
    public class OBSANOService : global::DrabeTec.CJISService.CJISService {
        public OBSANOService() : base(global::DrabeTec.Properties.Settings.Default.DrabeTec_OBSANOService1_OBSANOService) {
        }
    }
    
    public class verifyCompletedEventArgs : global::DrabeTec.CJISService.verifyCompletedEventArgs {
        internal verifyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
}

namespace DrabeTec.LocalOBSANOWebService {
    // The local OBSANO service that takes the replies (as 007 does for CJIS).
    public class OBSANOService : global::DrabeTec.CJISService.CJISService {
        public OBSANOService() : base(global::DrabeTec.Properties.Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService) {
        }
    }
    
    public class verifyCompletedEventArgs : global::DrabeTec.CJISService.verifyCompletedEventArgs {
        internal verifyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
}
