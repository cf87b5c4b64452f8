/*
 * Lists the states of a submission, with Pending at zero as the default.
 */
namespace Coplink_Interface.Enums
{
    public enum SubmissionStatus
    {
        [System.ComponentModel.Description("Pending")]
        Pending = 0,
        [System.ComponentModel.Description("Submitted")]
        Submitted = 1,
        [System.ComponentModel.Description("Success")]
        Success = 2,
        [System.ComponentModel.Description("Failed")]
        Failed = 3,
        /// <summary>
        /// Processing is 4, above Success and Failed, so checks such as status &lt; Success do not
        /// include it.
        /// </summary>
        [System.ComponentModel.Description("Processing")]
        Processing = 4
    }
}
