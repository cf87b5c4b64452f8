/*
 * Extends Person with jail-record fields: source and agency keys plus descriptive, identity and
 * physical attributes, each mapped by Json.NET to a JSON key. Most values are strings, including
 * ages, heights, weights and birth year, so this class does no numeric conversion or range check.
 * The few flags are nullable booleans.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
    public class JailPerson :
        Person
    {
        [JsonProperty("sourcekey")]
        public string SourceKey { get; set; }

        [JsonProperty("agencycode")]
        public string AgencyCode { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// Nullable flag: null means the key was absent or null, which is distinct from false.
        /// </summary>
        [JsonProperty("adultflag")]
        public bool? AdultFlag { get; set; }

        /// <summary>
        /// The age bounds are strings rather than numbers, so any comparison of them would be
        /// textual. For example, "9" sorts after "10".
        /// </summary>
        [JsonProperty("agemin")]
        public string AgeMin { get; set; }

        [JsonProperty("ageto")]
        public string AgeTo { get; set; }

        [JsonProperty("aliennumber")]
        public string AlienNumber { get; set; }

        [JsonProperty("citizenshipcode")]
        public string CitizenshipCode { get; set; }

        [JsonProperty("citizenshiptext")]
        public string CitizenshipText { get; set; }

        /// <summary>
        /// USCitizenFlag is a nullable bool kept apart from the citizenship code and text, and
        /// nothing keeps the three consistent.
        /// </summary>
        [JsonProperty("uscitizenflag")]
        public bool? USCitizenFlag { get; set; }

        [JsonProperty("complexion")]
        public string Complexion { get; set; }

        [JsonProperty("countryofbirth")]
        public string CountryOfBirth { get; set; }

        [JsonProperty("currentlocation")]
        public string CurrentLocation { get; set; }

        [JsonProperty("educationlevel")]
        public string EducationLevel { get; set; }

        [JsonProperty("emailaddress2")]
        public string EmailAddress2 { get; set; }

        [JsonProperty("employeraddress")]
        public string EmployerAddress { get; set; }

        [JsonProperty("facialhair1code")]
        public string FacialHair1Code { get; set; }

        [JsonProperty("facialhair1text")]
        public string FacialHair1Text { get; set; }

        [JsonProperty("glassesflag")]
        public bool? GlassesFlag { get; set; }

        [JsonProperty("glassestype")]
        public string GlassesType { get; set; }

        [JsonProperty("handednesscode")]
        public string HandednessCode { get; set; }

        /// <summary>
        /// Height2 and HeightMinimum are text like the other measures, and no unit or format is
        /// enforced.
        /// </summary>
        [JsonProperty("height2")]
        public string Height2 { get; set; }

        [JsonProperty("heightminimum")]
        public string HeightMinimum { get; set; }

        [JsonProperty("languageprimarycode")]
        public string LanguagePrimaryCode { get; set; }

        [JsonProperty("languageprimarytext")]
        public string LanguagePrimaryText { get; set; }

        [JsonProperty("maritalstatuscode")]
        public string MaritalStatusCode { get; set; }

        [JsonProperty("maritalstatustext")]
        public string MaritalStatusText { get; set; }

        [JsonProperty("militarybranch")]
        public string MilitaryBranch { get; set; }

        [JsonProperty("ncicnumber")]
        public string NCICNumber { get; set; }

        [JsonProperty("placeofbirth")]
        public string PlaceOfBirth { get; set; }

        [JsonProperty("religiontypecode")]
        public string ReligionTypeCode { get; set; }

        [JsonProperty("religiontypetext")]
        public string ReligionTypeText { get; set; }

        [JsonProperty("sbinumber")]
        public string SBINumber { get; set; }

        [JsonProperty("skintypecode")]
        public string SkinTypeCode { get; set; }

        [JsonProperty("skintypetext")]
        public string SkinTypeText { get; set; }

        /// <summary>
        /// The key is written "SMTFlag" in mixed case, unlike most keys here. Json.NET emits it
        /// exactly so, and when reading it tries an exact match before a case-insensitive one.
        /// </summary>
        [JsonProperty("SMTFlag")]
        public bool? SMTFlag { get; set; }

        [JsonProperty("speechcode")]
        public string SpeechCode { get; set; }

        [JsonProperty("speechtext")]
        public string SpeechText { get; set; }

        [JsonProperty("teeth")]
        public string Teeth { get; set; }

        [JsonProperty("weight2")]
        public string Weight2 { get; set; }

        /// <summary>
        /// The key "WeightMinimum" is also mixed case, so the output uses that spelling while its
        /// neighbour Weight2 uses "weight2".
        /// </summary>
        [JsonProperty("WeightMinimum")]
        public string WeightMinimum { get; set; }

        /// <summary>
        /// Year of birth is text, so both "1985" and "85" are stored as given.
        /// </summary>
        [JsonProperty("yearofbirth")]
        public string YearOfBirth { get; set; }
    }
}
