namespace ZENRETORWebService
{
    /// <summary>
    /// The states of a data-share transaction that the ZENRETOR upload reports (usrZENRETORWebServices) and
    /// that are stored as the SUBMIT status: the same codes as JalraNia.SubmissionStatus.
    /// </summary>
    public class DataShare
    {
        public enum transactionStatus
        {
            transactionSubmitted = JalraNia.SubmissionStatus.Submitted,
            transactionSucceeded = JalraNia.SubmissionStatus.Success,
            transactionFailed = JalraNia.SubmissionStatus.Failed,
            processStarted = JalraNia.SubmissionStatus.Processing
        }
    }
}
