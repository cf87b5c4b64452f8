namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// There is no attribute here, so these carry no code or caption. Values follow position, from
    /// Pending at 0 through ManualFail at 12; the last line names five of them again.
    /// </summary>
    public enum SubmissionStatus
    {
        Pending,
        Submitted,
        Success,
        Failed,
        Processing,
        WaitingResubmit,
        Committed,
        NoContactWithSsn,
        NoInmateSsn,
        NoInmateRecord,
        Undetermined,
        Rejected,
        ManualFail,
        Waiting = Pending, InProgress = Processing, Error = Failed, ExportComplete = Success, ExportError = Failed, Complete = Success, Undefined = Undetermined
    }
}
