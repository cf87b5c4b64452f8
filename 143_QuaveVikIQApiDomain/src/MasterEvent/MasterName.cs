using System;
using System.Collections.Generic;
using QuaveVik.IQ.Api.Domain.Common;
using QuaveVik.IQ.Api.Domain.Complex;
using QuaveVik.IQ.Api.Domain.SubEvent;
using QuaveVik.IQ.Common.Mapping.Structures;

namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  MasterName
    /// Law Records Management System
    /// </remarks>
    public class MasterName : EventBaseAttachments
    {
        /// <summary>
        /// Detailed reference to the master file document
        /// </summary>
        public DocumentReference DocumentReference { get; set; }

        /// <summary>
        /// Collection of available IQ/Hub images associated with a specific masterfile name document.
        /// </summary>
        public ICollection<IQImage> Images { get; set; }

        /// <summary>
        /// LastKnownAddress
        /// </summary>
        public MNAddress LastKnownAddress { get; set; }

        /// <summary>
        /// AddressHistory
        /// </summary>
        public ICollection<MNAddress> AddressHistory { get; set; }

        /// <summary>
        /// KnownAssociates
        /// </summary>
        public ICollection<MNKnownAssociate> KnownAssociates { get; set; }

        /// <summary>
        /// Alerts
        /// </summary>
        public ICollection<MNAlert> Alerts { get; set; }

        /// <summary>
        /// Arrests
        /// </summary>
        public ICollection<MNArrest> Arrests { get; set; }

        /// <summary>
        /// Incidents
        /// </summary>
        public ICollection<MNIncident> Incidents { get; set; }

        /// <summary>
        /// Warrents
        /// </summary>
        public ICollection<MNWarrant> Warrants { get; set; }

        /// <summary>
        /// Citations
        /// </summary>
        public ICollection<MNCitation> Citations { get; set; }

        /// <summary>
        /// SMTs
        /// </summary>
        public ICollection<MNSmt> Smts { get; set; }

        /// <summary>
        /// Alias
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Build Code
        /// </summary>
        public string BuildCode { get; set; }

        /// <summary>
        /// Build Text
        /// </summary>
        public string BuildText { get; set; }

        /// <summary>
        /// Date of Birth
        /// </summary>
        public DateTimeOffset? DateOfBirth { get; set; }

        /// <summary>
        /// Drivers License Number
        /// </summary>
        public string DriversLicenseNumber { get; set; }

        /// <summary>
        /// Employer Name
        /// </summary>
        /// <remarks>
        /// Retrieval: ([md_iqXref_MapArray] only)
        /// </remarks>
        public string EmployerName { get; set; }

        /// <summary>
        /// Employer Phone
        /// </summary>
        public Phone EmployerPhone { get; set; }

        /// <summary>
        /// Ethnicity Code
        /// </summary>
        public string EthnicityCode { get; set; }

        /// <summary>
        /// Ethnicity Text
        /// </summary>
        public string EthnicityText { get; set; }

        /// <summary>
        /// Eye Color Code
        /// </summary>
        public string EyeColorCode { get; set; }

        /// <summary>
        /// Eye Color Text
        /// </summary>
        public string EyeColorText { get; set; }

        /// <summary>
        /// First Name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Hair Color Code
        /// </summary>
        public string HairColorCode { get; set; }

        /// <summary>
        /// Hair Color Text
        /// </summary>
        public string HairColorText { get; set; }

        /// <summary>
        /// Height
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Inmate Number
        /// </summary>
        public string InmateNumber { get; set; }

        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// License State Code
        /// </summary>
        public string LicenseStateCode { get; set; }

        /// <summary>
        /// License State Text
        /// </summary>
        public string LicenseStateText { get; set; }

        /// <summary>
        /// Middle Name
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Moniker
        /// </summary>
        public string Moniker { get; set; }

        /// <summary>
        /// Name Suffix
        /// </summary>
        public string NameSuffix { get; set; }

        /// <summary>
        /// Occupation Code
        /// </summary>
        public string OccupationCode { get; set; }

        /// <summary>
        /// Occupation Text
        /// </summary>
        public string OccupationText { get; set; }

        /// <summary>
        /// Phones
        /// </summary>
        public ICollection<Phone> Phones { get; set; }

        /// <summary>
        /// Place of Birth
        /// </summary>
        /// <remarks>
        /// Retrieval: ([md_iqXref_MapArray] only)
        /// </remarks>
        public string PlaceOfBirth { get; set; }

        /// <summary>
        /// Race Code
        /// </summary>
        public string RaceCode { get; set; }

        /// <summary>
        /// Race Text
        /// </summary>
        public string RaceText { get; set; }

        /// <summary>
        /// Sex Code
        /// </summary>
        public string SexCode { get; set; }

        /// <summary>
        /// Sex Text
        /// </summary>
        public string SexText { get; set; }

        /// <summary>
        /// SSN
        /// </summary>
        public string Ssn { get; set; }

        /// <summary>
        /// Weight
        /// </summary>
        public string Weight { get; set; }
    }
}
