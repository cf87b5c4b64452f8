/*
 * Groups the disposition of a case as a Newtonsoft.Json shape: two dates, plus code and text
 * strings for the case disposition, the general disposition, its status and the final disposition.
 * There is no logic, so no code is looked up to fill any text.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Disposition
    {

        #region Core

        /// <summary>
        /// Nothing requires DateFinalDisposition to come after DateDisposition, and either one may
        /// be null on its own.
        /// </summary>
        [JsonProperty("datedisposition")]
        public DateTimeOffset? DateDisposition
        {
            get;
            set;
        }

        [JsonProperty("datefinaldisposition")]
        public DateTimeOffset? DateFinalDisposition
        {
            get;
            set;
        }

        /// <summary>
        /// CaseDisposition, CaseDispositionCode and CaseDispositionText are three independent
        /// strings; setting one does not fill the others.
        /// </summary>
        [JsonProperty("casedisposition")]
        public string CaseDisposition
        {
            get;
            set;
        }

        [JsonProperty("casedispositioncode")]
        public string CaseDispositionCode
        {
            get;
            set;
        }

        [JsonProperty("casedispositiontext")]
        public string CaseDispositionText
        {
            get;
            set;
        }

        [JsonProperty("dispositioncode")]
        public string DispositionCode
        {
            get;
            set;
        }

        [JsonProperty("dispositioncodetext")]
        public string DispositionCodeText
        {
            get;
            set;
        }

        [JsonProperty("dispositiondescription")]
        public string DispositionDescription
        {
            get;
            set;
        }

        [JsonProperty("dispositionstatuscode")]
        public string DispositionStatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// CitationCharge also has a finaldispositioncode key, and the two are not linked here.
        /// </summary>
        [JsonProperty("finaldispositioncode")]
        public string FinalDispositionCode
        {
            get;
            set;
        }

        [JsonProperty("finaldispositiontext")]
        public string FinalDispositionText
        {
            get;
            set;
        }

        #endregion

    }
}
