/*
 * Holds one seized drug item as settable properties with no logic, validation or defaults. Every
 * member starts as null until a caller assigns it.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class Drug
    {
        public string ChemicalSeized { get; set; }

        public string ClassDescription { get; set; }

        /// <summary> 
        /// System inserted date
        /// </summary>
        public DateTimeOffset? CreatedOn { get; set; }

        public string Description { get; set; }

        public string DrugActivity { get; set; }

        public string DrugTypeDescription { get; set; }

        public string EvidenceItemNumber { get; set; }

        public string HoldReason { get; set; }

        public string JurisdictionRecoveredDescription { get; set; }

        public string MeasureDescription { get; set; }

        /// <summary> 
        /// System inserted date
        /// </summary>
        public DateTimeOffset? ModifiedOn { get; set; }

        /// <summary>
        /// Nullable decimal, so an unknown quantity stays null instead of reading as zero; the
        /// value carries no unit of its own.
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset with the time, so two recovery dates from different
        /// zones compare by the same instant.
        /// </summary>
        public DateTimeOffset? RecoveredDate { get; set; }

        public string RelatedOffenseDescription { get; set; }

        public string RelatedOffenseStatuteDescription { get; set; }

        /// <summary>
        /// Stored apart from RelatedOffenseTypeDescription; nothing here keeps the code and its
        /// text in step.
        /// </summary>
        public string RelatedOffenseType { get; set; }

        public string RelatedOffenseTypeDescription { get; set; }

        public string RelatedOffenseUcrClass { get; set; }

        public string RelatedOffenseUcrSubclass { get; set; }

        public string RelatedOffenseViolationDescription { get; set; }

        public string RelatedTo { get; set; }

        public string RelationshipToEvidence { get; set; }

        public string SecuredLocationDescription { get; set; }
    }
}
