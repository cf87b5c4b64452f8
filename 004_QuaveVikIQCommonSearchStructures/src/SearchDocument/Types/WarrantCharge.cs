/*
 * A warrant charge, serialized with Json.NET. It carries bond, court, docket, sentence, statute
 * and UCR details. Its embedded Disposition list is written only when it has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class WarrantCharge
    {
        [JsonProperty("_ndisposition")]
        public ICollection<Disposition> Dispositions { get; set; }
        /// <summary>
        /// By Json.NET convention this hides "_ndisposition" when Dispositions is null or empty, so
        /// consumers see the key absent rather than an empty array.
        /// </summary>
        public bool ShouldSerializeDispositions() { return Dispositions != null && Dispositions.Any(); }

        /// <summary>
        /// BondAmount is a whole number (long?) while ChargeCount is a string. Both are written in
        /// JSON in those forms.
        /// </summary>
        [JsonProperty("bondamount")]
        public long? BondAmount { get; set; }
        [JsonProperty("bondtypecode")]
        public string BondTypeCode { get; set; }
        [JsonProperty("bondtypetext")]
        public string BondTypeText { get; set; }
        [JsonProperty("chargecount")]
        public string ChargeCount { get; set; }
        [JsonProperty("courtroomcode")]
        public string CourtroomCode { get; set; }
        /// <summary>
        /// CourtTime is kept as a string separate from DateCourt. Nothing here combines the two or
        /// checks that they agree.
        /// </summary>
        [JsonProperty("courttime")]
        public string CourtTime { get; set; }
        [JsonProperty("datecourt")]
        public DateTimeOffset? DateCourt { get; set; }
        [JsonProperty("docketnumber")]
        public string DocketNumber { get; set; }
        [JsonProperty("sentencecode")]
        public string SentenceCode { get; set; }
        [JsonProperty("sentencetext")]
        public string SentenceText { get; set; }
        [JsonProperty("statutecode1")]
        public string StatuteCode1 { get; set; }
        [JsonProperty("statutetext1")]
        public string StatuteText1 { get; set; }
        [JsonProperty("ucrcode1")]
        public string UCRCode1 { get; set; }
        [JsonProperty("ucrtext1")]
        public string UCRText1 { get; set; }  
    }
}
