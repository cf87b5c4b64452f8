
namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// General is first, so it is value 0 and what an unset error reads as. No member has a code,
    /// only a caption. Numbers follow position, so append new errors at the end.
    /// </summary>
    public enum SubmissionError
    {
        /// <summary>
        /// Generic error
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "General")]
        General,
        /// <summary>
        /// Failed schema validation
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Invalid XML")]
        InvalidXML,
        /// <summary>
        /// Field validation failed
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Invalid Field Value")]
        InvalidFieldValue,
        /// <summary>
        /// A connection to the destination server could not be established
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Connection Error")]
        Connection,
        /// <summary>
        /// Submission was halted.  No changes will take place on data provided by submission agent.  Review reason.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Submission Halted")]
        SubmissionHalted,
        [PerformEnumeration(Value = "", Caption = "Not Configured")]
        NotConfigured,
        [PerformEnumeration(Value = "", Caption = "Export Plugin Error")]
        ExportPluginError,
        [PerformEnumeration(Value = "", Caption = "Export Delivery Error")]
        ExportDeliveryError,
        Export = ExportPluginError, Delivery = ExportDeliveryError, UnknownError = General
    }
}
