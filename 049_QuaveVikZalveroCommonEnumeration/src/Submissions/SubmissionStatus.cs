namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// There is no attribute here, so these carry no code or caption. Values follow position, from
    /// Pending at 0 through Committed at 6.
    /// </summary>
    public enum SubmissionStatus
    {
        Pending,
        Submitted,
        Success,
        Failed,
        Processing,
        WaitingResubmit,
        Committed
    }
}
