/*
 * Records one fee on a citation as a plain Newtonsoft.Json shape, with each property tied to a
 * lowercase key by its attribute and no logic of its own. The amount and installment terms sit
 * beside audit keys for who entered and last edited the fee, and when and where. Value-type
 * properties are nullable, so missing keys read as null.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class CitationFee
    {

        #region Core

        /// <summary>
        /// Not derived from FeeAmount. For example, a 300.00 fee paid in three installments needs
        /// 100.00 set here explicitly, and nothing checks InstallmentAllowed before a value is
        /// stored.
        /// </summary>
        [JsonProperty("amountperinstallment")]
        public decimal? AmountPerInstallment
        {
            get;
            set;
        }

        /// <summary>
        /// DateEdited and DateEntered are independent; nothing here keeps the edit date at or after
        /// the entry date.
        /// </summary>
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

        [JsonProperty("feeamount")]
        public decimal? FeeAmount
        {
            get;
            set;
        }

        [JsonProperty("feetype")]
        public string FeeType
        {
            get;
            set;
        }

        [JsonProperty("finalpaymentdate")]
        public DateTimeOffset? FinalPaymentDate
        {
            get;
            set;
        }

        [JsonProperty("installmentallowed")]
        public bool? InstallmentAllowed
        {
            get;
            set;
        }

        /// <summary>
        /// A string rather than a bool? like InstallmentAllowed, so it holds whatever text the
        /// source supplied.
        /// </summary>
        [JsonProperty("paidinfull")]
        public string PaidInFull
        {
            get;
            set;
        }

        [JsonProperty("restricted")]
        public bool? Restricted
        {
            get;
            set;
        }

        /// <summary>
        /// Restricted and this jurisdiction key sit on the fee itself and are separate from the
        /// restriction flag in Common.
        /// </summary>
        [JsonProperty("rmsjurisdiction")]
        public string RMSJurisdiction
        {
            get;
            set;
        }

        [JsonProperty("ucrcode")]
        public string UCRCode
        {
            get;
            set;
        }

        #endregion

    }
}
