/*
 * Describes one charge on a warrant as settable properties only, covering its bond, court,
 * sentence, statute and UCR details and any dispositions.
 */
namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using System;
    using System.Collections.Generic;

    public class WarrantCharge
    {
        public ICollection<Disposition> Dispositions { get; set; }
        /// <summary>
        /// BondAmount is a nullable whole number, while ChargeCount and CourtTime are strings that
        /// are passed through without any parsing here.
        /// </summary>
        public Int64? BondAmount { get; set; }
        public string BondTypeCode { get; set; }
        public string BondTypeText { get; set; }
        public string ChargeCount { get; set; }
        public string CourtroomCode { get; set; }
        public string CourtTime { get; set; }
        public DateTimeOffset? DateCourt { get; set; }
        public string DocketNumber { get; set; }
        public string SentenceCode { get; set; }
        public string SentenceText { get; set; }
        public string StatuteCode1 { get; set; }
        public string StatuteText1 { get; set; }
        public string UCRCode1 { get; set; }
        public string UCRText1 { get; set; }
    }
}
