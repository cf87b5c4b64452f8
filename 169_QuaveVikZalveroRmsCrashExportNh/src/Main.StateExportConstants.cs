namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh
{
    public partial class Main
    {
        #region Static Readonly Members

        //Submitting State
        //2-char uppercase state postal abbreviation
        private const string _StateAbbrev = "NH";

        //Transform file name
        private const string _XsltFile = "J1Crash.xslt";

        //Required schema definition file for data type and value tests
        private const string _XsdFile = "J1Message.xsd";
        /// <summary>
        /// This namespace is passed with the schema file to the validator. PELDEVEXMessageFromXML moves
        /// the same namespace from the root onto J1Header and J1Body.
        /// </summary>
        private const string _XsdNamespace = @"http://www.nh.gov/rms/1.0";

        //Optional file for cross-element validation
        private const string _ValidationXslFile = "";

        //The format of the export
        private const string _ExportContentType = "text/xml";
        /// <summary>
        /// The extension is used for package names and the saved transformed file, so
        /// troubleshooting copies are named like &lt;case&gt;.xml.CrashCase.soap.xml.
        /// </summary>
        private const string _ExportFileExtension = ".xml";

        // PeldeVex URL for WSDL access; used to create the proxy object
        private const string _DefaultUploadServiceUrl = "http://www.nh.gov/rms/1.0/J1CrashReportService.svc";   //Labeled J1CrashReportService in the NH RMS

        #endregion Static Readonly Members
    }
}
