/*
 * Describes one charge as a flat Json.NET record with a nested Dispositions collection.
 * ShouldSerializeDispositions leaves that collection out of the output whenever it is null or has
 * no elements.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Charge
    {
        /// <summary>
        /// This key is singular, unlike the _ndispositions key that Arrest uses for the same
        /// Disposition type, so JSON written from one property is not read into the other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_ndisposition")]
        public ICollection<Disposition> Dispositions { get; set; }
        public bool ShouldSerializeDispositions()
        {
            return Dispositions?.Any() == true;
        }

        /// <summary>
        /// A single-precision float is exact for whole amounts only up to 16,777,216. For example,
        /// 16,777,217 is stored as 16,777,216, and cents on large amounts round.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bondamount")]
        public float? BondAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("chargecount")]
        public string ChargeCount { get; set; }

        [Newtonsoft.Json.JsonProperty("criminalactivity1code")]
        public string CriminalActivity1Code { get; set; }

        [Newtonsoft.Json.JsonProperty("criminalactivity1text")]
        public string CriminalActivity1Text { get; set; }

        /// <summary>
        /// Nullable, so false and null stay distinct states in the document.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("domesticviolenceflag")]
        public bool? DomesticViolenceFlag { get; set; }

        [Newtonsoft.Json.JsonProperty("felonyormisdemeanorcode")]
        public string FelonyOrMisdemeanorCode { get; set; }

        [Newtonsoft.Json.JsonProperty("releasecode")]
        public string ReleaseCode { get; set; }

        [Newtonsoft.Json.JsonProperty("releasetext")]
        public string ReleaseText { get; set; }

        [Newtonsoft.Json.JsonProperty("sentencecode")]
        public string SentenceCode { get; set; }

        [Newtonsoft.Json.JsonProperty("sentencetext")]
        public string SentenceText { get; set; }

        [Newtonsoft.Json.JsonProperty("statutecode1")]
        public string StatuteCode1 { get; set; }

        [Newtonsoft.Json.JsonProperty("statutetext1")]
        public string StatuteText1 { get; set; }

        [Newtonsoft.Json.JsonProperty("ucrcode1")]
        public string UCRCode1 { get; set; }

        [Newtonsoft.Json.JsonProperty("ucrtext1")]
        public string UCRText1 { get; set; }
    }
}
