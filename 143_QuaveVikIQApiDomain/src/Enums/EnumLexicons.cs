using System;
using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.Enums
{
    /// <summary>
    /// Values 1 through 16 follow Undefined = 0 without gaps, so an unset field reads as Undefined.
    /// A cast such as (EnumAlertColor)17 still compiles and prints as "17".
    /// </summary>
    public enum EnumAlertColor
    {
        /// <summary>
        /// Keep Undefined at 0 so that default(EnumAlertColor) stays meaningful. If these values
        /// are stored or sent as numbers, renumbering any member changes what existing data means.
        /// </summary>
        Undefined = 0,
        Aqua = 1,
        Black = 2,
        Blue = 3,
        Fuchsia = 4,
        Gray = 5,
        Green = 6,
        Lime = 7,
        Maroon = 8,
        Navy = 9,
        Olive = 10,
        Purple = 11,
        Red = 12,
        Silver = 13,
        Teal = 14,
        White = 15,
        Yellow = 16,
    }

    /// <summary>
    /// Only Undefined is named, so any other severity value cast into this type has no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum EnumAlertSeverity
    {
        Undefined = 0
    }

    /// <summary>
    /// Undefined = 0 makes an unset alert type read as Undefined. This differs from
    /// EnumInvolvedLocation and EnumInvolvedPerson, which start at -1.
    /// </summary>
    public enum EnumAlertType
    {
        /// <summary>
        /// Address, Name, Property and Vehicle run from 1 to 4. Adding a member with the next free
        /// number leaves existing values unchanged.
        /// </summary>
        Undefined = 0,
        Address = 1,
        Name = 2,
        Property = 3,
        Vehicle = 4
    }

    /// <summary>
    /// Undefined is -1 and Primary is 0, so default(EnumInvolvedLocation) and a newly created field
    /// read as Primary, not Undefined. Set Undefined explicitly where no role is known.
    /// </summary>
    public enum EnumInvolvedLocation
    {
        /// <summary>
        /// Moving Undefined to 0 would turn every unset value, and any numeric 0 already stored,
        /// from Primary into Undefined.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Primary
        /// </summary>
        Primary = 0,
        /// <summary>
        /// Mailing
        /// </summary>
        Mailing = 1,
        /// <summary>
        /// Doctor
        /// </summary>
        Doctor = 2,
        /// <summary>
        /// Employer
        /// </summary>
        Employer = 3,
        /// <summary>
        /// Owner
        /// </summary>
        Owner = 4,
        /// <summary>
        /// Insurance
        /// </summary>
        Insurance = 5,
        /// <summary>
        /// Lien Holder
        /// </summary>
        LienHolder = 6,
        /// <summary>
        /// Notifier
        /// </summary>
        Notifier = 7,
        /// <summary>
        /// Found
        /// </summary>
        Found = 8,
        /// <summary>
        /// Recovered
        /// </summary>
        Recovered = 9,
        /// <summary>
        /// Repo Agency
        /// </summary>
        RepoAgency = 10,
        /// <summary>
        /// Tow Company
        /// </summary>
        TowCompany = 11,
        /// <summary>
        /// Parent
        /// </summary>
        Parent = 12,
        /// <summary>
        /// ArrestLocation
        /// </summary>
        ArrestLocation = 13,
        /// <summary>
        /// Incident
        /// </summary>
        IncidentLocation = 14,
        /// <summary>
        /// VehicleOwnerLocation
        /// </summary>
        VehicleOwnerLocation = 15,
        Home = Primary, Work = Employer, Arrest = ArrestLocation, Occurance = IncidentLocation, Incident = IncidentLocation,
        Citation = IncidentLocation
    }

    /// <summary>
    /// Enumeration indicating individuals of a record.
    /// </summary>
    public enum EnumInvolvedOfficer
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Approving
        /// </summary>
        Approving = 1,
        /// <summary>
        /// Reporting
        /// </summary>
        Reporting = 2
    }

    /// <summary>
    /// Enumeration indicating individuals of a record.
    /// </summary>
    public enum EnumInvolvedPerson
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Primary
        /// </summary>
        Primary = 0,
        /// <summary>
        /// Involved
        /// </summary>
        Involved = 1,
        /// <summary>
        /// Related
        /// </summary>
        Related = 2,
        /// <summary>
        /// Witness
        /// </summary>
        Witness = 3,
        /// <summary>
        /// Suspect
        /// </summary>
        Suspect = 4,
        /// <summary>
        /// Subject
        /// </summary>
        Subject = 5,
        /// <summary>
        /// Victim
        /// </summary>
        Victim = 6,
        /// <summary>
        /// Attorney
        /// </summary>
        Attorney = 7,
        /// <summary>
        /// Guardian
        /// </summary>
        Guardian = 8,
        /// <summary>
        /// Fraud Info
        /// </summary>
        FraudInfo = 9,
        /// <summary>
        /// Owner
        /// </summary>
        Owner = 10,
        /// <summary>
        /// LEO
        /// </summary>
        Leo = 11,
        /// <summary>
        /// Arrestee
        /// </summary>
        Arrestee = 12,
        /// <summary>
        /// Parent
        /// </summary>
        Parent = 13,
        /// <summary>
        /// Complainant
        /// </summary>
        Complainant = 14,
        /// <summary>
        /// Nearest Relative
        /// </summary>
        NearestRelative = 15,
        /// <summary>
        /// Employer
        /// </summary>
        Employer = 16,
        /// <summary>
        /// Missing
        /// </summary>
        Missing = 17,
        /// <summary>
        /// Other
        /// </summary>
        Other = 18,
        /// <summary>
        /// Reportee
        /// </summary>
        Reportee = 19,
        /// <summary>
        /// Inmate
        /// </summary>
        Inmate = 20,
        /// <summary>
        /// Approved Visitor
        /// </summary>
        ApprovedVisitor = 21,
        AdminContact = 22,
        Offender = Arrestee, NotSet = Undefined, Unspecified = Undefined, Caller = Reportee
    }

    /// <summary>
    /// Enumeration indicating properties of a record.
    /// </summary>
    public enum EnumInvolvedProperty
    {

        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Property
        /// </summary>
        Property = 0,
        /// <summary>
        /// Involved
        /// </summary>
        Involved = 1,
        /// <summary>
        /// Property Owner
        /// </summary>
        PropertyOwner = 2,
        /// <summary>
        /// Property Drug
        /// </summary>
        PropertyDrug = 3,
        Drug = PropertyDrug, All = Property
    }

    /// <summary>
    /// Enumeration indicating vehicles of a record.
    /// </summary>
    public enum EnumInvolvedVehicle
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Primary
        /// </summary>
        Primary = 0,
        /// <summary>
        /// Involved
        /// </summary>
        Involved = 1,
        /// <summary>
        /// Owner
        /// </summary>
        Owner = 2,
        Driven = Primary
    }

    /// <summary>
    /// EnumTagRestrictionName
    /// </summary>
    public enum EnumTagRestrictionName
    {
        /// <summary>
        /// Sensitive.  No longer used.
        /// </summary>
        [Obsolete("Sensitive Flag is not used, consumed, or part of any IQ security.")]
        [EnumLabel("Sensitive")]
        Sensitive = 3,
        /// <summary>
        /// SexCrime
        /// </summary>
        [EnumLabel("Sex Crime")]
        SexCrime = 4,
        /// <summary>
        /// Juvenile
        /// </summary>
        [EnumLabel("Juvenile")]
        Juvenile = 1,
        /// <summary>
        /// Restricted
        /// </summary>
        [EnumLabel("Restricted")]
        Restricted = 2
    }
}
