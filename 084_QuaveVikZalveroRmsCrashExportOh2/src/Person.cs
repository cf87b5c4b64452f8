using Newtonsoft.Json;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2 {
    /// <summary>
    /// One person in a unit, serialized by Json.NET. DateOfBirth goes out as BirthDate, EmsAgency
    /// as EMSAgency and DotCompliantMotorcycleHelmet as DOTCompliantMotorcycleHelmet. Every other
    /// property keeps its C# name on the wire, so renaming a property changes the JSON field name.
    /// Numeric and boolean fields are nullable so an unanswered item can stay unset. Unless the
    /// serializer is set to skip nulls, an unset field is written as JSON null, never as 0 or
    /// false. Restriction and DrugTestResult are arrays of nullable integers and Endorsements is an
    /// array of strings. A null array is written as null and an empty one as [], so the service can
    /// tell the two apart. Dates are plain strings, so nothing here checks the yyyy-mm-dd format or
    /// the stated maximum lengths. Those rules are left to the service's validation.
    /// </summary>
    public class Person {

        /// <summary>
        /// Integer. Person Type. Refer to PersonType.cs enum
        /// </summary>
        public string PersonType { get; set; }

        /// <summary>
        /// String. Last, first and middle names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// String. Maximum length is 100
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// String. Last, first and middle names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// String. Formatted yyyy-mm-dd
        /// </summary>
        [JsonProperty(PropertyName = "BirthDate")]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? Age { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3723. Refer to Gender.cs class
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// String - 2 characters
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// String or Integer or Decimal
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string ContactPhone { get; set; }

        /// <summary>
        /// Integer. Refer to Injury.cs enum
        /// </summary>
        public int? Injury { get; set; }

        /// <summary>
        /// Integer. Refer to InjuredTakenBy.cs enum
        /// </summary>
        public int? InjuredTakenBy { get; set; }

        /// <summary>
        /// String
        /// </summary>
        [JsonProperty(PropertyName = "EMSAgency")]
        public string EmsAgency { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string InjuredTakenTo { get; set; }

        /// <summary>
        /// Integer. Refer to EquipmentUsed.cs enum
        /// </summary>
        public int? SafetyEquipmentUsed { get; set; }

        /// <summary>
        /// Boolean. Commercial data element EL 3710
        /// </summary>
        [JsonProperty(PropertyName = "DOTCompliantMotorcycleHelmet")]
        public bool? DotCompliantMotorcycleHelmet { get; set; }

        /// <summary>
        /// Integer. Refer to SeatingPosition.cs enum
        /// </summary>
        public int? SeatingPosition { get; set; }

        /// <summary>
        /// Integer. Refer to AirbagUsage.cs enum
        /// </summary>
        public int? AirbagUsage { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? Ejection { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? Trapped { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3712
        /// </summary>
        public string OperatorLicenseState { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3711
        /// </summary>
        public string OperatorLicenseNumber { get; set; }

        /// <summary>
        /// Integer. Refer to OLClass.cs enum
        /// </summary>
        public int? OLClass { get; set; }

        /// <summary>
        /// String[]. Commercial data element EL 3714. Refer to Endorsements.cs class
        /// </summary>
        public string[] Endorsements { get; set; }

        /// <summary>
        /// Integer[]. Commercial data element EL 3715. Refer to Restrictions.cs enum
        /// </summary>
        public int?[] Restriction { get; set; }

        /// <summary>
        /// Integer. Refer to PersonCondition.cs enum
        /// </summary>
        public int? Condition { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? IsAlcoholSuspected { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? IsMarijuanaSuspected { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? IsOtherDrugSuspected { get; set; }

        /// <summary>
        /// Integer. Refer to AlcoholTestStatus.cs enum
        /// </summary>
        public int? AlcoholTestStatus { get; set; }

        /// <summary>
        /// Integer. Refer to AlcoholTestType.cs enum
        /// </summary>
        public int? AlcoholTestType { get; set; }

        /// <summary>
        /// String. Maximum length is 12
        /// </summary>
        public string AlcoholTestValue { get; set; }

        /// <summary>
        /// Integer. Refer to DrugTestStatus.cs enum
        /// </summary>
        public int? DrugTestStatus { get; set; }

        /// <summary>
        /// Integer. Refer to DrugTestType.cs enum
        /// </summary>
        public int? DrugTestType { get; set; }

        /// <summary>
        /// Integer[]. Refer to DrugTestResults.cs enum
        /// </summary>
        public int?[] DrugTestResult { get; set; }

        /// <summary>
        /// String. Maximum length is 12
        /// </summary>
        public string OffenseCharged { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? LocalCode { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string OffenseDescription { get; set; }

        /// <summary>
        /// String. Maximum length is 24
        /// </summary>
        public string CitationNumber { get; set; }

        /// <summary>
        /// Integer. Refer to DriverDistracted.cs enum
        /// </summary>
        public int? DriverDistracted { get; set; }
    }
}
