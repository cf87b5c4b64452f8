/*
 * Describes a person for the search document, serialized by Newtonsoft.Json on top of
 * ExactMatchPersonNameWithSuffix. Three child collections (involved people, involved locations and
 * SMTs) each have a ShouldSerialize method that Json.NET calls by name, so a null or empty
 * collection writes no key. Four get-only properties build an
 * ExactMatchPersonDemographicsGenerator over this instance on every read and return one of its
 * generated strings. Their output therefore reflects the fields as they stand when serialization
 * runs, so the other fields must be set first. All remaining members are plain stored values under
 * fixed lowercase keys.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using System;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;


    public class Person : ExactMatchPersonNameWithSuffix
    {
        /// <summary>
        /// MasterNameReference is a single object rather than a collection and has no
        /// ShouldSerialize method, so a null value follows the serializer's null handling.
        /// </summary>
        [JsonProperty(PropertyName = "_oreferencemastername")]
        public QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex.DocumentReference MasterNameReference { get; set; }

        /// <summary>
        /// Follows the same rule as on Incident: a null collection or one with zero items returns
        /// false and the key is left out.
        /// </summary>
        public bool ShouldSerializeInvolvedPeople()
        {
            return this.InvolvedPeople?.Any() == true;
        }

        [JsonProperty(PropertyName = "_ninvolvedpeople")]
        public System.Collections.Generic.ICollection<QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations.InvolvedPerson> InvolvedPeople { get; set; }

        /// <summary>
        /// Renaming InvolvedLocations requires renaming this method too, or Json.NET will no longer
        /// find it.
        /// </summary>
        public bool ShouldSerializeInvolvedLocations()
        {
            return this.InvolvedLocations?.Any() == true;
        }

        [JsonProperty(PropertyName = "_ninvolvedlocations")]
        public System.Collections.Generic.ICollection<InvolvedLocation> InvolvedLocations { get; set; }

        public bool ShouldSerializeSMTs()
        {
            return this.SMTs?.Any() == true;
        }

        /// <summary>
        /// SMTs holds BodyMark items under "_osmts". It is a collection whose key starts with "_o",
        /// like the single reference above, rather than "_n" like the other collections.
        /// </summary>
        [JsonProperty(PropertyName = "_osmts")]
        public System.Collections.Generic.ICollection<QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.BodyMark> SMTs { get; set; }

        /// <summary>
        /// Age is a stored string and is not computed from DateOfBirth, so the two can disagree.
        /// </summary>
        [JsonProperty(PropertyName = "age")]
        public string Age { get; set; }

        [JsonProperty(PropertyName = "alias")]
        public string Alias { get; set; }

        [JsonProperty(PropertyName = "buildcode")]
        public string BuildCode { get; set; }

        [JsonProperty(PropertyName = "buildtext")]
        public string BuildText { get; set; }

        [JsonProperty(PropertyName = "dateofbirth")]
        public System.Nullable<System.DateTimeOffset> DateOfBirth { get; set; }

        [JsonProperty(PropertyName = "driverslicensenumber")]
        public string DriversLicenseNumber { get; set; }

        [JsonProperty(PropertyName = "driverslicenseclasscode")]
        public string DriversLicenseClassCode { get; set; }

        /// <summary>
        /// This is a plain int with no null state, so an unset expiry year is 0. It is also
        /// independent of DriversLicenseExpires.
        /// </summary>
        [JsonProperty(PropertyName = "driverslicenseexpireyear")]
        public int DriversLicenseExpireYear { get; set; }

        /// <summary>
        /// Unlike DateOfBirth, this DateTimeOffset is not nullable. An unset value is
        /// default(DateTimeOffset) rather than null, and the same holds for
        /// DriversLicenseIssuedDate.
        /// </summary>
        [JsonProperty(PropertyName = "driverslicenseexpires")]
        public DateTimeOffset DriversLicenseExpires { get; set; }

        [JsonProperty(PropertyName = "driverslicenseissueddate")]
        public DateTimeOffset DriversLicenseIssuedDate { get; set; }

        [JsonProperty(PropertyName = "driverslicensetype")]
        public string DriversLicenseType { get; set; }

        [JsonProperty(PropertyName = "emailaddress1")]
        public string EmailAddress1 { get; set; }

        [JsonProperty(PropertyName = "employername")]
        public string EmployerName { get; set; }

        [JsonProperty(PropertyName = "employerphone")]
        public string EmployerPhone { get; set; }

        [JsonProperty(PropertyName = "ethnicitycode")]
        public string EthnicityCode { get; set; }

        [JsonProperty(PropertyName = "ethnicitytext")]
        public string EthnicityText { get; set; }

        /// <summary>
        /// This property has no setter, so on deserialization Json.NET cannot store a value read
        /// from this key. Each read creates a new generator over the current object and runs it
        /// again, so reading the value several times repeats the work.
        /// </summary>
        [JsonProperty(PropertyName = "exactmatchdemographicsone")]
        public string ExactMatchDemographicsOne
        {
            get
            {
                var generator = new ExactMatchPersonDemographicsGenerator(this);
                return generator.GeneratePersonDemographicsOne();
            }
        }

        /// <summary>
        /// Follows the same pattern as ExactMatchDemographicsOne but returns
        /// GeneratePersonDemographicsTwo, recomputed on every read.
        /// </summary>
        [JsonProperty(PropertyName = "exactmatchdemographicstwo")]
        public string ExactMatchDemographicsTwo
        {
            get
            {
                var generator = new ExactMatchPersonDemographicsGenerator(this);
                return generator.GeneratePersonDemographicsTwo();
            }
        }

        /// <summary>
        /// Follows the same pattern but returns GeneratePersonDemographicsThree from a fresh
        /// generator.
        /// </summary>
        [JsonProperty(PropertyName = "exactmatchdemographicsthree")]
        public string ExactMatchDemographicsThree
        {
            get
            {
                var generator = new ExactMatchPersonDemographicsGenerator(this);
                return generator.GeneratePersonDemographicsThree();
            }
        }

        /// <summary>
        /// Follows the same pattern but returns GeneratePersonDemographicsFour, so all four keys
        /// are rebuilt each time the object is serialized.
        /// </summary>
        [JsonProperty(PropertyName = "exactmatchdemographicsfour")]
        public string ExactMatchDemographicsFour
        {
            get
            {
                var generator = new ExactMatchPersonDemographicsGenerator(this);
                return generator.GeneratePersonDemographicsFour();
            }
        }

        [JsonProperty(PropertyName = "eyecolorcode")]
        public string EyeColorCode { get; set; }

        [JsonProperty(PropertyName = "eyecolortext")]
        public string EyeColorText { get; set; }

        [JsonProperty(PropertyName = "fbinumber")]
        public string FBINumber { get; set; }

        [JsonProperty(PropertyName = "haircolor1code")]
        public string HairColor1Code { get; set; }

        [JsonProperty(PropertyName = "haircolor1text")]
        public string HairColor1Text { get; set; }

        /// <summary>
        /// Height is a string while Weight is Nullable&lt;int&gt;, so only weight has numeric
        /// typing here.
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public string Height { get; set; }

        [JsonProperty(PropertyName = "inmatenumber")]
        public string InmateNumber { get; set; }

        [JsonProperty(PropertyName = "licensestatecode")]
        public string LicenseStateCode { get; set; }

        [JsonProperty(PropertyName = "military")]
        public System.Nullable<bool> Military { get; set; }

        [JsonProperty(PropertyName = "moniker")]
        public string Moniker { get; set; }

        /// <summary>
        /// The three phone slots and EmailAddress1 are independent strings, and nothing here orders
        /// or deduplicates them.
        /// </summary>
        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        [JsonProperty(PropertyName = "phone2")]
        public string Phone2 { get; set; }

        [JsonProperty(PropertyName = "phone3")]
        public string Phone3 { get; set; }

        [JsonProperty(PropertyName = "racecode")]
        public string RaceCode { get; set; }

        [JsonProperty(PropertyName = "racetext")]
        public string RaceText { get; set; }

        /// <summary>
        /// RegisteredSexOffender and Military are Nullable&lt;bool&gt;, keeping "unknown" (null)
        /// distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "registeredsexoffender")]
        public System.Nullable<bool> RegisteredSexOffender { get; set; }

        [JsonProperty(PropertyName = "sexcode")]
        public string SexCode { get; set; }

        [JsonProperty(PropertyName = "sextext")]
        public string SexText { get; set; }

        [JsonProperty(PropertyName = "ssn")]
        public string SSN { get; set; }

        /// <summary>
        /// Weight is Nullable&lt;int&gt;: null means not recorded, which differs from 0.
        /// </summary>
        [JsonProperty(PropertyName = "weight")]
        public System.Nullable<int> Weight { get; set; }
    }
}
