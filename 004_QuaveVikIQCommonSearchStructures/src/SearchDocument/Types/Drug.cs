/*
 * Describes one drug item as a flat Newtonsoft.Json record. It covers what the item is, its
 * quantity and unit, evidence and hold details, where it was secured and recovered, and a set of
 * text fields about the related offense. Those offense fields are held directly on the item rather
 * than through a reference to another object. Every property is a nullable value or a string bound
 * by attribute to a lowercase key, with no logic or defaults.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Drug
    {

        #region Core

        [JsonProperty("chemicalseized")]
        public string ChemicalSeized
        {
            get;
            set;
        }

        [JsonProperty("classdescription")]
        public string ClassDescription
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedOn and ModifiedOn are independent DateTimeOffset values that keep their original
        /// offset, and no order between them is checked.
        /// </summary>
        [JsonProperty("createdon")]
        public DateTimeOffset? CreatedOn
        {
            get;
            set;
        }

        [JsonProperty("description")]
        public string Description
        {
            get;
            set;
        }

        [JsonProperty("drugactivity")]
        public string DrugActivity
        {
            get;
            set;
        }

        [JsonProperty("drugtypedescription")]
        public string DrugTypeDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a string, so an item number like 007 keeps its leading zeros instead of becoming
        /// 7.
        /// </summary>
        [JsonProperty("evidenceitemnumber")]
        public string EvidenceItemNumber
        {
            get;
            set;
        }

        [JsonProperty("holdreason")]
        public string HoldReason
        {
            get;
            set;
        }

        [JsonProperty("jurisdictionrecovereddescription")]
        public string JurisdictionRecoveredDescription
        {
            get;
            set;
        }

        /// <summary>
        /// The unit exists only as text here, while Quantity is a bare decimal. So 2.5 in grams and
        /// 2.5 in ounces hold the same number, and summing quantities needs the unit checked first.
        /// </summary>
        [JsonProperty("measuredescription")]
        public string MeasureDescription
        {
            get;
            set;
        }

        [JsonProperty("modifiedon")]
        public DateTimeOffset? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable decimal, so a missing quantity reads as null rather than 0, and fractional
        /// amounts like 0.75 are stored exactly.
        /// </summary>
        [JsonProperty("quantity")]
        public decimal? Quantity
        {
            get;
            set;
        }

        [JsonProperty("recovereddate")]
        public DateTimeOffset? RecoveredDate
        {
            get;
            set;
        }

        /// <summary>
        /// The related-offense fields, including the class and subclass, are all independent
        /// strings. None is checked against another or derived from a code.
        /// </summary>
        [JsonProperty("relatedoffensedescription")]
        public string RelatedOffenseDescription
        {
            get;
            set;
        }

        [JsonProperty("relatedoffensestatutedescription")]
        public string RelatedOffenseStatuteDescription
        {
            get;
            set;
        }

        [JsonProperty("relatedoffensetype")]
        public string RelatedOffenseType
        {
            get;
            set;
        }

        [JsonProperty("relatedoffensetypedescription")]
        public string RelatedOffenseTypeDescription
        {
            get;
            set;
        }

        [JsonProperty("relatedoffenseucrclass")]
        public string RelatedOffenseUcrClass
        {
            get;
            set;
        }

        [JsonProperty("relatedoffenseucrsubclass")]
        public string RelatedOffenseUcrSubclass
        {
            get;
            set;
        }

        [JsonProperty("relatedoffenseviolationdescription")]
        public string RelatedOffenseViolationDescription
        {
            get;
            set;
        }

        [JsonProperty("relatedto")]
        public string RelatedTo
        {
            get;
            set;
        }

        /// <summary>
        /// RelatedTo and RelationshipToEvidence are free strings with no fixed set of values in
        /// this class.
        /// </summary>
        [JsonProperty("relationshiptoevidence")]
        public string RelationshipToEvidence
        {
            get;
            set;
        }

        /// <summary>
        /// This is the last mapped key. Like the rest, it reads as null when the JSON omits it.
        /// </summary>
        [JsonProperty("securedlocationdescription")]
        public string SecuredLocationDescription
        {
            get;
            set;
        }

        #endregion

    }
}
