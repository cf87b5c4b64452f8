/*
 * Pending is zero, so it is the default status value.
 */
namespace JalraNia
{
    public enum SubmissionStatus
    {
        Pending,
        Submitted,
        Success,
        Failed,
        Processing
    }
}
