
/*
 * Kinds of action a submission carries out, numbered by position from Insert at 0 to Submission at
 * 5. All six share one code value, so the number or caption tells them apart.
 */
namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// Types of transactions for a submission
    /// </summary>
    public enum TransactionType
    {
        [PerformEnumeration(Value = "", Caption = "Insert")]
        Insert,
        [PerformEnumeration(Value = "", Caption = "Update")]
        Update,
        [PerformEnumeration(Value = "", Caption = "Delete")]
        Delete,
        [PerformEnumeration(Value = "", Caption = "Resubmit")]
        Resubmit,
        [PerformEnumeration(Value = "", Caption = "Import")]
        Import,
        [PerformEnumeration(Value = "", Caption = "Submission")]
        Submission,
        /// <summary>
        /// RX is a second name for Import with the same number 4, so a stored value cannot tell the
        /// two names apart.
        /// </summary>
        RX = Import,
    }
}
