namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SelriliaArrestClient : System.ServiceModel.ClientBase<SelriliaArrest>, SelriliaArrest {
        public FilePayload getArrestReport(string agencyId, string passphrase, string reportId, string resultFormat) {
            return base.Channel.getArrestReport(agencyId, passphrase, reportId, resultFormat);
        }
        
        public ArrestReports findArrestReports(string agencyId, string passphrase, string searchType, string searchTerms) {
            return base.Channel.findArrestReports(agencyId, passphrase, searchType, searchTerms);
        }
        
        public ArrestReports findArrestReports2(string agencyId, string passphrase, string searchType, string searchTerm1, string searchTerm2) {
            return base.Channel.findArrestReports2(agencyId, passphrase, searchType, searchTerm1, searchTerm2);
        }
        
        public ArrestReports getArrestReportsForExport(string agencyId, string passphrase, System.DateTime fromDate) {
            return base.Channel.getArrestReportsForExport(agencyId, passphrase, fromDate);
        }
        
        public FilePayload getStatuteCodes(string agencyId, System.DateTime dataSince, bool returnUcrData, bool returnSummaryData, bool returnUcrOnly) {
            return base.Channel.getStatuteCodes(agencyId, dataSince, returnUcrData, returnSummaryData, returnUcrOnly);
        }
        
        public SelriliaArrestClient() {
        }
        
        public SelriliaArrestClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SelriliaArrestClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelriliaArrestClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelriliaArrestClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AuthenticationResponse authenticate(string login, string password, string agency, string agencyId) {
            return base.Channel.authenticate(login, password, agency, agencyId);
        }
    }
}
