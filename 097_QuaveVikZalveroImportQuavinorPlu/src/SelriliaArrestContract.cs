namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.ServiceModel;
    
    // The arrest-report service contract that SelriliaArrestClient calls (namespace http://miamiarrest.ws.ts);
    // findArrestReports goes through the wrapped message contracts of SelriliaArrest.cs.
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://miamiarrest.ws.ts", ConfigurationName="SelriliaArrest")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
    public interface SelriliaArrest {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        FilePayload getArrestReport(string agencyId, string passphrase, string reportId, string resultFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ArrestReports findArrestReports(string agencyId, string passphrase, string searchType, string searchTerms);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ArrestReports findArrestReports2(string agencyId, string passphrase, string searchType, string searchTerm1, string searchTerm2);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ArrestReports getArrestReportsForExport(string agencyId, string passphrase, System.DateTime fromDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        FilePayload getStatuteCodes(string agencyId, System.DateTime dataSince, bool returnUcrData, bool returnSummaryData, bool returnUcrOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        AuthenticationResponse authenticate(string login, string password, string agency, string agencyId);
    }
}
