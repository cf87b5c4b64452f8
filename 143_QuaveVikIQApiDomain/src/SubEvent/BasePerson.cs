namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using Enums;

    using QuaveVik.IQ.Common.Mapping.Structures;

    using System;

    using Common;

    /// <summary>
    /// Base SubEvent object for Person events.
    /// </summary>
    /// <remarks>
    /// Base Person
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class BasePerson : TypeBase
    {
        /// <summary>
        /// Reference to MasterName document if this person is involved with the event using that specific Master Name id. 
        /// </summary>
        public DocumentReference MasterNameReference { get; set; }

        /// <summary>
        /// Involved Person discriminator.
        /// </summary>
        /// <remarks>
        /// Specifies whether this involved person is:
        ///    Person
        ///    LeftBehind16Under
        ///    Passenger
        ///    Suspect,
        ///    Trespasser
        ///    Victim 
        /// </remarks>
        public EnumInvolvedPerson InvolvedDiscriminator { get; set; }

        /// <summary>
        /// Person Age
        /// </summary>
        public string Age { get; set; }

        /// <summary>
        /// Person Alias
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Person Build code
        /// </summary>
        public string BuildCode { get; set; }

        /// <summary>
        /// Person Build text
        /// </summary>
        public string BuildText { get; set; }
        /// <summary>
        /// DateOfBirth is nullable and Age is a separate string. Neither is computed from the
        /// other, so they can disagree.
        /// </summary>
        public DateTimeOffset? DateOfBirth { get; set; }
        public string DriversLicenseNumber { get; set; }

        /// <summary>
        /// Driver's License Class.
        /// </summary>
        public string DriversLicenseClassCode { get; set; }
        /// <summary>
        /// These three are not nullable. When a person has no license they read as 0 and
        /// default(DateTimeOffset), and cannot be told apart from a value that was actually sent.
        /// </summary>
        public int DriversLicenseExpireYear { get; set; }
        public DateTimeOffset DriversLicenseExpires { get; set; }
        public DateTimeOffset DriversLicenseIssuedDate { get; set; }
        public string DriversLicenseType { get; set; }
        public string EmailAddress1 { get; set; }
        public string EmployerName { get; set; }
        public string EmployerPhone { get; set; }
        /// <summary>
        /// Each Code property pairs with the Text property of the same stem. Set or clear them
        /// together.
        /// </summary>
        public string EthnicityCode { get; set; }
        public string EthnicityText { get; set; }
        public string EyeColorCode { get; set; }
        public string EyeColorText { get; set; }
        public string FBINumber { get; set; }
        public string FirstName { get; set; }
        public string HairColor1Code { get; set; }
        public string HairColor1Text { get; set; }

        /// <summary>
        /// Person Height
        /// </summary>
        public string Height { get; set; }
        public string InmateNumber { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// State Code - State that issued Driver's License.
        /// </summary>
        public string LicenseStateCode { get; set; }
        public string MiddleName { get; set; }
        /// <summary>
        /// Military is three-state. Null means not stated, which is not the same as false.
        /// </summary>
        public bool? Military { get; set; }
        public string Moniker { get; set; }
        public string NameSuffix { get; set; }
        /// <summary>
        /// Three numbered phone slots with no order or type implied.
        /// </summary>
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Phone3 { get; set; }
        public string RaceCode { get; set; }
        public string RaceText { get; set; }

        /// <summary>
        /// Boolean flag indicating whether this subject is a registered sex offender.
        /// </summary>
        public bool? RegisteredSexOffender { get; set; }
        /// <summary>
        /// SexCode and SexText form a code and text pair, like Race and Ethnicity.
        /// </summary>
        public string SexCode { get; set; }
        public string SexText { get; set; }
        public string SSN { get; set; }
        /// <summary>
        /// Weight is a nullable whole number while Height is free text, so only Weight can be
        /// compared numerically.
        /// </summary>
        public int? Weight { get; set; }
    }
}
