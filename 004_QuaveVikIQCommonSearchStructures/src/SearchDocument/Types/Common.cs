/*
 * Holds a header block of identity and classification data: source and contributor keys, agency
 * and tenant codes and names, document id, type, category, group and version, beat and reporting
 * area, dates, and four sensitivity flags. DocumentBase exposes it under the _ocommon key, so it
 * is written as a nested object inside that document's JSON rather than merged into the document's
 * top level. Every property is a nullable value or a string bound to a lowercase key, with no
 * logic.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Common
    {

        #region Core

        [JsonProperty("sourcekey")]
        public string SourceKey
        {
            get;
            set;
        }

        [JsonProperty("contributorcode")]
        public string ContributorCode
        {
            get;
            set;
        }

        [JsonProperty("agencycode")]
        public string AgencyCode
        {
            get;
            set;
        }

        [JsonProperty("agencyname")]
        public string AgencyName
        {
            get;
            set;
        }

        [JsonProperty("agencyshortname")]
        public string AgencyShortName
        {
            get;
            set;
        }

        [JsonProperty("tenantcode")]
        public string TenantCode
        {
            get;
            set;
        }

        /// <summary>
        /// A plain string; nothing here enforces uniqueness or a format.
        /// </summary>
        [JsonProperty("documentid")]
        public string DocumentId
        {
            get;
            set;
        }

        [JsonProperty("documenttype")]
        public string DocumentType
        {
            get;
            set;
        }

        [JsonProperty("documentcategorytype")]
        public string DocumentCategoryType
        {
            get;
            set;
        }

        [JsonProperty("documentgrouptype")]
        public string DocumentGroupType
        {
            get;
            set;
        }

        /// <summary>
        /// A single-precision float. A version like 2.5 is held exactly, but one like 1.1 is stored
        /// as the nearest float, so exact equality checks after arithmetic can fail.
        /// </summary>
        [JsonProperty("documentversion")]
        public float? DocumentVersion
        {
            get;
            set;
        }

        [JsonProperty("beatcode")]
        public string BeatCode
        {
            get;
            set;
        }

        [JsonProperty("beatname")]
        public string BeatName
        {
            get;
            set;
        }

        [JsonProperty("reportingareacode")]
        public string ReportingAreaCode
        {
            get;
            set;
        }

        [JsonProperty("reportingareaname")]
        public string ReportingAreaName
        {
            get;
            set;
        }

        /// <summary>
        /// DateUpdated and DocumentDate are independent values. DocumentDateDescription is text
        /// stored beside DocumentDate and is never parsed into it.
        /// </summary>
        [JsonProperty("dateupdated")]
        public DateTimeOffset? DateUpdated
        {
            get;
            set;
        }

        [JsonProperty("documentdate")]
        public DateTimeOffset? DocumentDate
        {
            get;
            set;
        }

        [JsonProperty("documentdatedescription")]
        public string DocumentDateDescription
        {
            get;
            set;
        }

        /// <summary>
        /// All four flags are bool?, so null means unset rather than false. Code that filters
        /// documents on these flags has to choose how a null is treated.
        /// </summary>
        [JsonProperty("juvenileflag")]
        public bool? JuvenileFlag
        {
            get;
            set;
        }

        [JsonProperty("restrictedflag")]
        public bool? RestrictedFlag
        {
            get;
            set;
        }

        [JsonProperty("sensitiveflag")]
        public bool? SensitiveFlag
        {
            get;
            set;
        }

        [JsonProperty("sexcrimeflag")]
        public bool? SexCrimeFlag
        {
            get;
            set;
        }

        #endregion

    }
}
