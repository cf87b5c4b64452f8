using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// Payments are not linked to a CitationFee here. ReceiptNumber and ReferenceNumber are plain
    /// text.
    /// </summary>
    public class CitationPayment
    {
        /// <summary> The Amount of money paid for the corresponding payment. </summary>
        public decimal? Amount { get; set; }

        public string Comments { get; set; }

        public DateTimeOffset? DateEdited { get; set; }

        public DateTimeOffset? DateEntered { get; set; }

        /// <summary>
        /// DatePaid is separate from DateEntered, so a payment can be recorded later than it was
        /// made.
        /// </summary>
        public DateTimeOffset? DatePaid { get; set; }

        public string EditedBy { get; set; }

        public string EditedLocation { get; set; }

        public string EnteredBy { get; set; }

        public string EnteredLocation { get; set; }
        public string PaidInFull { get; set; }

        public string PaymentTypeCode { get; set; }

        public string ReceiptNumber { get; set; }

        public string ReferenceNumber { get; set; }

        /// <summary> Indicate that the fee record is restricted from public disclosure. </summary>
        public bool? Restricted { get; set; }

        /// <summary>
        /// Which Jurisdiction Affected
        /// </summary>
        public string RMSJurisdiction { get; set; }
    }
}
