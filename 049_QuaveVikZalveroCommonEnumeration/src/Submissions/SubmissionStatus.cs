namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// There is no attribute here, so these carry no code or caption. Values follow position, from
    /// Pending at 0 through NoInmateRecord at 9; the last line names three of them again.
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
        Waiting = Pending, InProgress = Processing, Error = Failed
    }
}
