namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findArrestReports", WrapperNamespace="http://miamiarrest.ws.ts", IsWrapped=true)]
    public class findArrestReportsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://miamiarrest.ws.ts", Order=0)]
        public string agencyId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://miamiarrest.ws.ts", Order=1)]
        public string passphrase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://miamiarrest.ws.ts", Order=2)]
        public string searchType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://miamiarrest.ws.ts", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("searchTerms")]
        public string[] searchTerms;
        
        public findArrestReportsRequest() {
        }
        
        public findArrestReportsRequest(string agencyId, string passphrase, string searchType, string[] searchTerms) {
            this.agencyId = agencyId;
            this.passphrase = passphrase;
            this.searchType = searchType;
            this.searchTerms = searchTerms;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findArrestReportsResponse", WrapperNamespace="http://miamiarrest.ws.ts", IsWrapped=true)]
    public class findArrestReportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://miamiarrest.ws.ts", Order=0)]
        public ArrestReports findArrestReportsReturn;
        
        public findArrestReportsResponse() {
        }
        
        public findArrestReportsResponse(ArrestReports findArrestReportsReturn) {
            this.findArrestReportsReturn = findArrestReportsReturn;
        }
    }
}
