/*
 * Records one payment against a citation as a flat Newtonsoft.Json shape. It carries the same
 * entered and edited audit keys as CitationFee, plus the amount, the date paid, and receipt and
 * reference numbers. Value types are nullable, so missing keys read as null, and there is no
 * logic.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class CitationPayment
    {

        #region Core

        /// <summary>
        /// Decimal keeps cents exact. Nothing here ties this amount to a CitationFee or checks that
        /// it is positive.
        /// </summary>
        [JsonProperty("amount")]
        public decimal? Amount
        {
            get;
            set;
        }

        [JsonProperty("comments")]
        public string Comments
        {
            get;
            set;
        }

        [JsonProperty("dateedited")]
        public DateTimeOffset? DateEdited
        {
            get;
            set;
        }

        [JsonProperty("dateentered")]
        public DateTimeOffset? DateEntered
        {
            get;
            set;
        }

        /// <summary>
        /// DatePaid is separate from DateEntered, so a payment recorded later than it was made
        /// keeps both dates.
        /// </summary>
        [JsonProperty("datepaid")]
        public DateTimeOffset? DatePaid
        {
            get;
            set;
        }

        [JsonProperty("editedby")]
        public string EditedBy
        {
            get;
            set;
        }

        [JsonProperty("editedlocation")]
        public string EditedLocation
        {
            get;
            set;
        }

        [JsonProperty("enteredby")]
        public string EnteredBy
        {
            get;
            set;
        }

        [JsonProperty("enteredlocation")]
        public string EnteredLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same string key as CitationFee, and this class does not keep the two in step.
        /// </summary>
        [JsonProperty("paidinfull")]
        public string PaidInFull
        {
            get;
            set;
        }

        [JsonProperty("paymenttypecode")]
        public string PaymentTypeCode
        {
            get;
            set;
        }

        [JsonProperty("receiptnumber")]
        public string ReceiptNumber
        {
            get;
            set;
        }

        [JsonProperty("referencenumber")]
        public string ReferenceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// This per-payment flag and Common.RestrictedFlag are separate keys, and nothing here
        /// combines them.
        /// </summary>
        [JsonProperty("restricted")]
        public bool? Restricted
        {
            get;
            set;
        }

        [JsonProperty("rmsjurisdiction")]
        public string RMSJurisdiction
        {
            get;
            set;
        }

        #endregion

    }
}
