namespace QuaveVik.Zalvero.Import.Quavinor.Plugin {
    using System.ServiceModel;
    
    // The arrest-report service contract that SelriliaArrestClient calls (namespace http://miamiarrest.ws.ts);
    // findArrestReports goes through the wrapped message contracts of SelriliaArrest.cs, whose reply part is named
    // findArrestReportsReturn: the service names each reply part <operation>Return.
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://miamiarrest.ws.ts", ConfigurationName="SelriliaArrest")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
    public interface SelriliaArrest {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getArrestReportReturn")]
        FilePayload getArrestReport(string agencyId, string passphrase, string reportId, string resultFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        ArrestReports findArrestReports(string agencyId, string passphrase, string searchType, string searchTerms);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        ArrestReports findArrestReports2(string agencyId, string passphrase, string searchType, string searchTerm1, string searchTerm2);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getArrestReportsForExportReturn")]
        ArrestReports getArrestReportsForExport(string agencyId, string passphrase, System.DateTime fromDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        FilePayload getStatuteCodes(string agencyId, System.DateTime dataSince, bool returnUcrData, bool returnSummaryData, bool returnUcrOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
        AuthenticationResponse authenticate(string login, string password, string agency, string agencyId);
    }
}
