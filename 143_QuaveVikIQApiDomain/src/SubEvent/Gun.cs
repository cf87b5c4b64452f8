/*
 * Holds one firearm item as plain settable properties, all null until assigned. It has no logic or
 * checks. Its shape mostly matches Drug, but it holds RelatedOffenseViolationCode where Drug holds
 * a description, has no RelatedOffenseType, and adds make, model, serial and status fields.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class Gun
    {
        /// <summary>
        /// Stored as text, so no unit or numeric range is enforced on the length.
        /// </summary>
        public string BarrelLength { get; set; }

        public string Caliber { get; set; }

        public string ClassDescription { get; set; }

        /// <summary> 
        /// System inserted date
        /// </summary>
        public DateTimeOffset? CreatedOn { get; set; }

        public string Description { get; set; }

        public string EvidenceItemNumber { get; set; }

        public string FirearmTypeDescription { get; set; }

        public string GunActionDescription { get; set; }

        public string HoldReason { get; set; }

        public string JurisdictionRecoveredDescription { get; set; }

        public string MakeDescription { get; set; }

        public string ModelDescription { get; set; }

        /// <summary> 
        /// System inserted date
        /// </summary>
        public DateTimeOffset? ModifiedOn { get; set; }

        /// <summary>
        /// Keeps the UTC offset, so recovery times from different zones still order by instant.
        /// </summary>
        public DateTimeOffset? RecoveredDate { get; set; }

        /// <summary>
        /// A string, not a number, so sums or comparisons need parsing by the caller first.
        /// </summary>
        public string RecoveredValue { get; set; }

        public string RelatedOffenseDescription { get; set; }

        public string RelatedOffenseStatuteDescription { get; set; }

        public string RelatedOffenseTypeDescription { get; set; }

        public string RelatedOffenseUcrClass { get; set; }

        public string RelatedOffenseUcrSubclass { get; set; }

        public string RelatedOffenseViolationCode { get; set; }

        /// <summary> 
        /// The person, property or evidence ID this asset is related to
        /// </summary>
        public string RelatedTo { get; set; }

        public string SecuredLocationDescription { get; set; }

        /// <summary>
        /// Kept as text, so leading zeros and letters in a serial survive unchanged.
        /// </summary>
        public string SerialNumber { get; set; }

        public string StatusDescription { get; set; }
    }
}
