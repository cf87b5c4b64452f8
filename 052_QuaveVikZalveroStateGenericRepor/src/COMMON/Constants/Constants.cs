namespace QuaveVik.Zalvero.State.Generic.ReportViewer.Constants
{
    /// <summary>
    /// The report viewer's names: trace sources and the window title.
    /// </summary>
    public static class Constants
    {
        public const string ReportPresenter = "ReportPresenter";
        public const string ReportView = "ReportView";
        public const string ReportViewerTitle = "State";
    }

    /// <summary>
    /// The field labels that the search window writes before each value of a printed record; the
    /// report shows them in bold.
    /// </summary>
    public static class MessageLogKeywords
    {
        public const string DateTime = "DateTime";
        public const string MessageType = "MessageType";
        public const string MessageKey = "MessageKey";
        public const string Message = "Message";
        public const string OfficerID = "OfficerID";
        public const string CorrelationID = "CorrelationID";
        public const string AgencyID = "AgencyID";
    }
}
