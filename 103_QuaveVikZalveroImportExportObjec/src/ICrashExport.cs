using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// This event is fired when any notification regarding the package delivery is needed.
    /// </summary>
    /// <param name="eventType"></param>
    public delegate void ExportResultEventHandler(NotificationEventType eventType, string submissionId, string caseNumber, SubmissionType submissionType, string messageText);

    /// <summary>
    /// The interface that must be implemented by any plugin wishing to be used as an export:
    /// eg.  Fl Crash Innterface
    /// </summary>
    public interface ICrashExport
    {
        /// <summary>
        /// Contract every export plugin implements.
        /// </summary>
        ExportDeliveryMethod DeliveryMethod { get; set; }
        List<ExportDeliveryMethod> DeliveryMethodsAvailable { get; }
        string PluginId { get; }
        string ZalveroSystem { get; set; }
        string ErrorMessage { get; set; }
        bool SaveExportFiles { get; set; }
        string ExportFolder { get; set; }
        /// <summary>
        /// Write-only; the plugin receives the folder but does not expose it.
        /// </summary>
        string XsltFolder { set; }
        CrashExportServicePluginSettings PluginSettings { get; }
        SortedDictionary<string, ImportExportSetting> Settings { get; }
        List<string> EditableSettings { get; }
        bool DeliverPackageInternally { get; }

        DeliveryPackage Export(string CaseNum);
        void Initialize(QuasaLin environment);
        void Initialize(QuasaLin environment, bool startInterfacePoller);
        List<ImportExportError> GetErrors(string CaseNum);
        /// <summary>
        /// Reports the outcome through the bool result, with the failure text in errorMessage and
        /// the state id in stateId.
        /// </summary>
        bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId);
    }
}
