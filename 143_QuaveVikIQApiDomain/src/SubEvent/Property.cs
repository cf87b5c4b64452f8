namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using System;
    using System.Collections.Generic;

    using Enums;

    /// <summary>
    /// SubEvent object for Event
    /// </summary>
    /// <remarks>
    /// Property
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class Property
    {
        /// <summary>
        /// Involved Property discriminator.
        /// </summary>
        /// <remarks>
        /// Specifies whether this involved property is either Evidence or General.
        /// </remarks>
        public EnumInvolvedProperty InvolvedDiscriminator { get; set; }

        /// <summary>
        /// Involved Person objects.
        /// </summary>
        public ICollection<Person> InvolvedPeople { get; set; }

        /// <summary>
        /// Involved Location objects.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        /// <summary>
        /// Caliber
        /// </summary>
        public string Caliber { get; set; }
        /// <summary>
        /// Every date on property is nullable and independent. DateRecovered and DateReleased are
        /// not checked against each other.
        /// </summary>
        public DateTimeOffset? DateRecovered { get; set; }
        /// <summary>
        /// Quantity and Length are nullable longs, so null means not given and 0 is a real value.
        /// </summary>
        public long? Quantity { get; set; }
        /// <summary>
        /// EstimatedValue, InitialValue and RecoveredValue are floats, which keep about seven
        /// significant digits. 12345678.90 loses its cents.
        /// </summary>
        public float? EstimatedValue { get; set; }
        public string CategoryCode { get; set; }
        public string CategoryText { get; set; }
        public string ClothingTypeCode { get; set; }
        public string ClothingTypeText { get; set; }
        public DateTimeOffset? DateRegistration { get; set; }
        public DateTimeOffset? DateReleased { get; set; }
        public long? Length { get; set; }
        public string RecoveryCode { get; set; }
        public string StyleCode { get; set; }
        public string StyleText { get; set; }
        public string ClassCode { get; set; }
        public string ClassText { get; set; }
        public string ColorPrimaryCode { get; set; }
        public string ColorPrimaryText { get; set; }
        public string Description { get; set; }
        public string DrugText { get; set; }
        public string DrugTypeCode { get; set; }
        public float? InitialValue { get; set; }
        /// <summary>
        /// InitialValueText is a separate string and is not derived from InitialValue.
        /// </summary>
        public string InitialValueText { get; set; }
        public string MakeBrandCode { get; set; }
        public string MakeBrandText { get; set; }

        /// <summary>
        /// Measure
        /// </summary>
        /// <remarks>
        /// Additional field added in v. 7.3.
        /// </remarks>
        public string Measure { get; set; }
        /// <summary>
        /// ModelCode and ModelText form a code and text pair, like MakeBrand, Style and Class.
        /// </summary>
        public string ModelCode { get; set; }
        public string ModelText { get; set; }
        public float? RecoveredValue { get; set; }
        public string RelatedTo { get; set; }
        public string SerialNumber { get; set; }
        public string StatusCode { get; set; }
    }
}
