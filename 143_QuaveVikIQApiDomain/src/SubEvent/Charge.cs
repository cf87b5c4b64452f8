using System.Collections.Generic;
using QuaveVik.IQ.Api.Domain.SubEvent;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class Charge 
    {
        /// <summary>
        /// This is null until assigned, so check it before enumerating.
        /// </summary>
        public ICollection<Disposition> Dispositions { get; set; }
        /// <summary>
        /// A float keeps about seven significant digits, so 123456.78 may not round-trip.
        /// CitationCharge and JailCharge use decimal amounts, so copying between them needs a cast.
        /// </summary>
        public float? BondAmount { get; set; }
        /// <summary>
        /// This count is text here but int? on CitationCharge.
        /// </summary>
        public string ChargeCount { get; set; }
        public string CriminalActivity1Code { get; set; }

        /// <summary> Activity descriptive text. </summary>
        public string CriminalActivity1Text { get; set; }

        /// <summary> Determines if the charges included domestic violence. </summary>
        public bool? DomesticViolenceFlag { get; set; }

        /// <summary> Denotes the charge(s) were 'FELONY' or 'MISDEMEANOR'. </summary>
        public string FelonyOrMisdemeanorCode { get; set; }

        public string ReleaseCode { get; set; }
        public string ReleaseText { get; set; }

        public string SentenceCode { get; set; }
        public string SentenceText { get; set; }

        /// <summary> Primary offender charge state statute code. </summary>
        public string StatuteCode1 { get; set; }
        public string StatuteText1 { get; set; }

        /// <summary> First, UCR numeric code, valid to four digits, that applies to this charge. </summary>
        public string UCRCode1 { get; set; }

        /// <summary> The UCR description for the primary UCR code. </summary>
        public string UCRText1 { get; set; }
    }
}
