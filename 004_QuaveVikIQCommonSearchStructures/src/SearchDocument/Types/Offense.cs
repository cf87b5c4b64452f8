/*
 * Holds one offense, of the kind kept in Incident.Offenses under "_noffenses". Most of its data
 * comes as a code paired with readable text: bias motivation, circumstance, completion, entry,
 * felony or misdemeanor, method of operation, statute and UCR. Each value has its own lowercase
 * key, and nothing here keeps a code and its text consistent.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using System;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using Newtonsoft.Json;


    public class Offense
    {
        [JsonProperty(PropertyName="approvingofficername")]
        public string ApprovingOfficerName { get; set; }

        [JsonProperty(PropertyName="biasmotivationcode")]
        public string BiasMotivationCode { get; set; }

        [JsonProperty(PropertyName="biasmotivationtext")]
        public string BiasMotivationText { get; set; }

        /// <summary>
        /// Flags are Nullable&lt;bool&gt;, so an unrecorded value (null) is kept apart from false.
        /// </summary>
        [JsonProperty(PropertyName="cargotheftflag")]
        public System.Nullable<bool> CargoTheftFlag { get; set; }

        [JsonProperty(PropertyName="circumstancecode")]
        public string CircumstanceCode { get; set; }

        [JsonProperty(PropertyName="circumstancetext")]
        public string CircumstanceText { get; set; }

        [JsonProperty(PropertyName="completedcode")]
        public string CompletedCode { get; set; }

        [JsonProperty(PropertyName="completedtext")]
        public string CompletedText { get; set; }

        /// <summary>
        /// Completion is described by three independent fields: this flag plus CompletedCode and
        /// CompletedText. Setting one does not set the others.
        /// </summary>
        [JsonProperty(PropertyName="completedflag")]
        public Nullable<bool> CompletedFlag { get; set; }

        [JsonProperty(PropertyName="druguseflag")]
        public System.Nullable<bool> DrugUseFlag { get; set; }

        /// <summary>
        /// ChargeCount is Nullable&lt;long&gt;, so "no count recorded" (null) differs from a count
        /// of 0.
        /// </summary>
        [JsonProperty(PropertyName="chargecount")]
        public System.Nullable<long> ChargeCount { get; set; }

        [JsonProperty(PropertyName="degree")]
        public string Degree { get; set; }

        /// <summary>
        /// DomesticViolenceText has no matching code or flag on this class, whereas Incident
        /// carries DomesticViolenceFlag.
        /// </summary>
        [JsonProperty(PropertyName="domesticviolencetext")]
        public string DomesticViolenceText { get; set; }

        [JsonProperty(PropertyName="drugusetext")]
        public string DrugUseText { get; set; }

        [JsonProperty(PropertyName="entry1code")]
        public string Entry1Code { get; set; }

        [JsonProperty(PropertyName="entry1text")]
        public string Entry1Text { get; set; }

        [JsonProperty(PropertyName="felonyormisdemeanorcode")]
        public string FelonyorMisdemeanorCode { get; set; }

        [JsonProperty(PropertyName="felonyormisdemeanortext")]
        public string FelonyorMisdemeanorText { get; set; }

        [JsonProperty(PropertyName="methodoperation1code")]
        public string MethodOperation1Code { get; set; }

        [JsonProperty(PropertyName="methodoperation1text")]
        public string MethodOperation1Text { get; set; }

        /// <summary>
        /// This fully qualified attribute is the same JsonProperty used elsewhere in the class and
        /// behaves identically.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName="relatedto")]
        public string RelatedTo { get; set; }

        /// <summary>
        /// The "1" suffix is part of the key itself, so statute and UCR data are stored under
        /// "statutecode1", "ucrcode1" and so on.
        /// </summary>
        [JsonProperty(PropertyName="statutecode1")]
        public string StatuteCode1 { get; set; }

        [JsonProperty(PropertyName="statutetext1")]
        public string StatuteText1 { get; set; }
        
        [JsonProperty(PropertyName="ucrcode1")]
        public string UCRCode1 { get; set; }

        [JsonProperty(PropertyName="ucrtext1")]
        public string UCRText1 { get; set; }
    }
}
