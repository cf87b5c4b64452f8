using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// The number of installments is not stored. A FeeAmount of 300.00 at 50.00 per installment
    /// gives 6.
    /// </summary>
    public class CitationFee
    {
        public decimal? AmountPerInstallment { get; set; }

        public DateTimeOffset? DateEdited { get; set; }

        public DateTimeOffset? DateEntered { get; set; }

        public string EditedBy { get; set; }

        public string EditedLocation { get; set; }

        public string EnteredBy { get; set; }

        public string EnteredLocation { get; set; }

        /// <summary> The current fee amount due.'</summary>
        public decimal? FeeAmount { get; set; }

        /// <summary> 
        /// This field should capture the code-based type of fee that defines the Fee that was entered into this fee record.
        /// Note: was named 'Type'
        /// </summary>
        public string FeeType { get; set; }

        /// <summary> 
        /// This date field shall record the final payment date for the record in this citation fee/restitution history log.
        /// </summary>
        public DateTimeOffset? FinalPaymentDate { get; set; }

        /// <summary>
        /// Null is neither allowed nor refused, so callers must pick a default.
        /// </summary>
        public bool? InstallmentAllowed { get; set; }

        /// <summary>
        /// PaidInFull is text, not bool, unlike InstallmentAllowed and Restricted.
        /// </summary>
        public string PaidInFull { get; set; }

        /// <summary> This field allows the user to restrict a record from public disclosure.  </summary>
        public bool? Restricted { get; set; }

        /// <summary>
        /// Affected Jurisdiction
        /// </summary>
        public string RMSJurisdiction { get; set; }

        /// <summary> The UCR used when a fee type of restitution is used. </summary>
        public string UCRCode { get; set; }
    }
}
