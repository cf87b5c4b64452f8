/*
 * Records one person tied to an incident. It holds a role from EnumInvolvedPerson, a PersonName,
 * and identity and license details. It also holds a physical description as exact values or
 * ranges, address and phone, clothing, flight details and free-text notes.
 */
using System;
using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class InvolvedPerson
    {
        /// <summary>
        /// EnumInvolvedPerson.Undefined is -1, so a new object defaults to 0, which is Primary, not
        /// Undefined. Aliases share values, so Caller and Reportee (both 19) cannot be told apart
        /// once stored.
        /// </summary>
        public EnumInvolvedPerson InvolvedDiscriminator { get; set; }

        public PersonName PersonName { get; set; }

        public string OperatorLicenseNumber { get; set; }
        public string OperatorLicenseRecordsCheckState { get; set; }
        public DateTimeOffset? DateOfBirth { get; set; }
        public int? Age { get; set; }
        /// <summary>
        /// Each measure has an exact value plus a min/max pair, and the class does not relate the
        /// three. For example, AgeMin 20 and AgeMax 30 can sit beside an Age of null.
        /// </summary>
        public int? AgeMin { get; set; }
        public int? AgeMax { get; set; }
        public int? Weight { get; set; }
        public int? WeightMin { get; set; }
        public int? WeightMax { get; set; }
        public int? Height { get; set; }
        public int? HeightMin { get; set; }
        public int? HeightMax { get; set; }
        public string SSN { get; set; }
        public string GenderType { get; set; }
        public string RaceType { get; set; }
        public string HairType { get; set; }
        public string EyesType { get; set; }
        public string AddressStreet { get; set; }
        public string AddressApt { get; set; }
        public string City { get; set; }
        public string RecordsCheckState { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string Hat { get; set; }
        public string Jacket { get; set; }
        public string Shirt { get; set; }
        public string Pants { get; set; }
        public string Shoes { get; set; }
        public string Facial { get; set; }
        public string Glasses { get; set; }
        public string Build { get; set; }
        public string Weapon { get; set; }
        public string FlightDirection { get; set; }
        public string FlightMode { get; set; }
        public string IncidentSupplementPersonType { get; set; }
        public string Characteristics { get; set; }
        public string Comments { get; set; }
    }
}
