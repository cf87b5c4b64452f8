using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Main interface used for integration of an Export plugin. All export plugins
    ///  must implement this interface.
    /// </summary>
    public interface IExport : IPlugin
    {
        /// <summary>
        /// Event to provide result updates for export processing.
        /// </summary>
        event ExportResultEventHandler ExportResults;

        /// <summary>
        /// String value used to match SubmissionType in the Submission table; indicates which
        ///  transactions should be exported.
        /// </summary>
        SubmissionType ExportSubmissionType { get; }

        /// <summary>
        /// Submission status to set the transaction after exporting. In most cases, likely
        ///  it would be a value such as SubmissionSuccess
        /// </summary>
        SubmissionStatus SuccessStatus { get; }

        /// <summary>
        /// Object which holds the plugin settings (name, type, url, credentials)
        /// </summary>
        ExportServicePluginSettings PluginSettings { get; }

        /// <summary>
        /// The Export Delivery Method from the ExportDeliveryMethod table. In most cases, it would look
        ///  something like File or WebService, describing the means of delivering the export package.
        /// </summary>
        ExportDeliveryMethod DeliveryMethod { get; set; }

        /// <summary>
        /// The collection of ExportDeliveryMethod(s) available to this export plugin. Used mostly
        ///  in the setup UI to let the user know what this plugin can and cannot do.
        /// </summary>
        List<ExportDeliveryMethod> DeliveryMethodsAvailable { get; }

        /// <summary>
        /// Throttling value used to keep the Export Service from processing everything in the Submission
        ///  table at once. If the database is holding 10,000 transactions to export, but SubmissionThrottleValue 
        ///  is 50, the Export Service would only process 50 at a time.
        /// </summary>
        int SubmissionThrottleValue { get; }

        /// <summary>
        /// Collection of settings used by the export plugin to control processing and delivery.
        /// 
        /// Note: The collection is keyed by ImportExportSetting.ImportExportSettingId, not the 
        ///  setting name.
        /// </summary>
        SortedDictionary<string, ImportExportSetting> Settings { get; }

        /// <summary>
        /// List of settings which can be edited via the setup UI. For most installations, it's likely
        ///  that most users will not have permission to change some settings. Therefore, to prevent
        ///  unexpected results, the export plugin can indicate which settings can be changed. For 
        ///  example, the text to put in the title of the submission should be changeable, but the submission
        ///  status to put on the transaction after export should not be. So, by not including 
        ///  SubmitStatus in the EditableSettings collection, the setup UI will make that setting unavailable
        ///  as a viable option to change.
        /// </summary>
        List<string> EditableSettings { get; }

        /// <summary>
        /// Used mostly to indicate to the Export Service whether it will need to export the package
        ///  produced internally or whether it should let the plugin handle that. For example, if a
        ///  plugin expects to run without a nearby user present, and the IdentityNumber has a character
        ///  like an '@' in the domain that makes user selection of files difficult, the export plugin
        ///  can handle the delivery internally by returning 'true'.
        ///  
        /// If the plugin indicates that it will not deliver internally, the proper flag to set in the
        ///  plugin is SaveExportFiles. This will let the server service know it should write the
        ///  export package to the file system where it can be picked up for further processing. The
        ///  ExportFolder property should also be set to know where to export the file.
        /// </summary>
        bool DeliverPackageInternally { get; }
        
        /// <summary>
        /// A flag that provides the interface implementation an opportunity to determine whether it should
        ///  export the package itself, or save it to a file location for the server service to 
        ///  handle. In most cases, this is determined by whether the Export method uses the Submit
        ///  object that delivers the package internally, or whether the Export method uses the
        ///  CaseNum and the database helper to locate all relevant case data to produce an export package.
        /// </summary>
        bool SaveExportFiles { get; set; }

        /// <summary>
        /// If SaveExportFiles is true, the above collection, and in most cases, files that
        ///  it reprerents, will be extracted and written to this folder location for processing.
        /// </summary>
        string ExportFolder { get; set; }

        /// <summary>
        /// The location of the XsltFolder, which in most cases should remain alwaysconsistent
        ///  and therefore handled by the IPlugin Initialize implementation. This the main folder
        ///  where the export plugin will look for Xslt transforms specific to its needs.
        /// </summary>
        string XsltFolder { set; }

        /// <summary>
        /// Main method to export cases from the ZALVERO database to various locations depending on the
        ///  nature of the export plugin. For example, if the plugin will be responsible for handling
        ///  its own delivery of the package, the given CaseNum should be used to query the database
        ///  for all relevant case data. If the plugin does not handle its own delivery, the DeliveryPackage
        ///  returned from this method will be examined internally by the Export Service to determine
        ///  what to do next.
        /// </summary>
        /// <param name="CaseNum">The ZALVERO Case Number</param>
        /// <returns>The DeliveryPackage to deliver to a remote host.</returns>
        DeliveryPackage Export(string CaseNum);

        /// <summary>
        /// Export service overload which provides a place to use the Submission ID to
        ///  produce case information such as as + 90 day service number.
        /// </summary>
        /// <param name="CaseNum">The ZALVERO Case Number</param>
        /// <param name="submissionId">The Submission ID</param>
        /// <param name="submissionStatus">The out submission status to set the submission entry to.</param>
        /// <returns>The DeliveryPackage to deliver to a remote host.</returns>
        DeliveryPackage Export(string CaseNum, string submissionId, 
            ref SubmissionStatus submissionStatus);

        /// <summary>
        /// Export method overload used mostly when examining information saved in the submission
        ///  table and therefore no submission id will be used.
        /// </summary>
        /// <param name="submission">The Submit object</param>
        /// <param name="submissionStatus">An out submission status to return.</param>
        /// <returns>The DeliveryPackage to deliver to a remote host.</returns>
        DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus);

        /// <summary>
        /// Method to get a list of Import-Export Errors that may have occurred during Export.
        /// </summary>
        /// <param name="CaseNum">The ZALVERO Case Number</param>
        /// <returns></returns>
        List<ImportExportError> GetErrors(string CaseNum);

        /// <summary>
        /// Method to deliver the package to a remote host. If the plugin implementing this
        ///  interface chooses to use the internal method (Export Service). The errorMessage
        ///  out property will provide additional information for successful or failed deliveries.
        /// </summary>
        /// <param name="package">The delivery package.</param>
        /// <param name="errorMessage">An output parameter that will tell the result of the delivery of the package.</param>
        bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage);
    }
}
