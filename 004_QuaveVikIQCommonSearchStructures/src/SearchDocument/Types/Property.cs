/*
 * A property item in a search document, serialized with Json.NET. It holds two embedded connector
 * lists of involved people and locations, and each list is written only when non-empty.
 * Descriptive fields cover category, value, drug, make, model and serial number. Four read-only
 * exact-match strings are produced by ExactMatchEventProperty from this object's current state
 * each time they are read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Property
    {   
        //Embedded ConnectorDocs
        [JsonProperty("_ninvolvedpeople")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        /// <summary>
        /// "?.Any() == true" is false for both null and empty, so this behaves the same as the
        /// explicit null-and-Any check used for locations just below.
        /// </summary>
        public bool ShouldSerializeInvolvedPeople() { return InvolvedPeople?.Any() == true; }

        [JsonProperty("_ninvolvedlocations")]
        public ICollection<InvolvedLocation> InvolvedLocations { get; set; }
        /// <summary>
        /// Json.NET consults this by naming convention. "_ninvolvedlocations" is omitted when the
        /// collection is null or empty.
        /// </summary>
        public bool ShouldSerializeInvolvedLocations() { return InvolvedLocations != null && InvolvedLocations.Any(); }
        
        //Embedded Object Docs
        [JsonProperty("caliber")]
        public string Caliber { get; set; }
        [JsonProperty("daterecovered")]
        public DateTimeOffset? DateRecovered { get; set; }
        /// <summary>
        /// Quantity and Length are whole numbers (long?), while the value fields below are float?.
        /// Switching either kind changes the JSON number format that is written.
        /// </summary>
        [JsonProperty("quantity")]
        public long? Quantity { get; set; }
        /// <summary>
        /// EstimatedValue, InitialValue and RecoveredValue are single-precision. Large monetary
        /// amounts may lose cents when stored this way.
        /// </summary>
        [JsonProperty("estimatedvalue")]
        public float? EstimatedValue { get; set; }

        [JsonProperty("categorycode")]
        public string CategoryCode { get; set; }
        [JsonProperty("categorytext")]
        public string CategoryText { get; set; }
        [JsonProperty("clothingtypecode")]
        public string ClothingTypeCode { get; set; }
        [JsonProperty("clothingtypetext")]
        public string ClothingTypeText { get; set; }
        [JsonProperty("dateregistration")]
        public DateTimeOffset? DateRegistration { get; set; }
        [JsonProperty("datereleased")]
        public DateTimeOffset? DateReleased { get; set; }
        [JsonProperty("length")]
        public long? Length { get; set; }
        [JsonProperty("recoverycode")]
        public string RecoveryCode { get; set; }
        [JsonProperty("stylecode")]
        public string StyleCode { get; set; }
        [JsonProperty("styletext")]
        public string StyleText { get; set; }
        [JsonProperty("classcode")]
        public string ClassCode { get; set; }
        [JsonProperty("classtext")]
        public string ClassText { get; set; }
        [JsonProperty("colorprimarycode")]
        public string ColorPrimaryCode { get; set; }
        [JsonProperty("colorprimarytext")]
        public string ColorPrimaryText { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("drugtext")]
        public string DrugText { get; set; }
        [JsonProperty("drugtypecode")]
        public string DrugTypeCode { get; set; }
        [JsonProperty("initialvalue")]
        public float? InitialValue { get; set; }
        [JsonProperty("initialvaluetext")]
        public string InitialValueText { get; set; }
        [JsonProperty("makebrandcode")]
        public string MakeBrandCode { get; set; }
        [JsonProperty("makebrandtext")]
        public string MakeBrandText { get; set; }
        [JsonProperty("measure")]
        public string Measure { get; set; }
        [JsonProperty("modelcode")]
        public string ModelCode { get; set; }
        [JsonProperty("modeltext")]
        public string ModelText { get; set; }
        [JsonProperty("recoveredvalue")]
        public float? RecoveredValue { get; set; }
        [JsonProperty("relatedto")]
        public string RelatedTo { get; set; }
        [JsonProperty("serialnumber")]
        public string SerialNumber { get; set; }
        [JsonProperty("statuscode")]
        public string StatusCode { get; set; }

        #region Exact Match Properties
        [JsonProperty("exactmatchpropertyone")]
        public string ExactMatchPropertyOne
        {
            get
            {
                // Every read builds a new ExactMatchEventProperty over this instance. The string
                // therefore reflects the fields as they are at serialization time, and nothing is
                // cached between reads.
                return new ExactMatchEventProperty(this).ExactMatchPropertyOne();
            }
        }

        /// <summary>
        /// Each of the four exact-match getters builds its own helper. A single serialization of
        /// this object creates four ExactMatchEventProperty instances.
        /// </summary>
        [JsonProperty("exactmatchpropertytwo")]
        public string ExactMatchPropertyTwo
        {
            get
            {
                // The result comes only from ExactMatchEventProperty. Changing which fields make
                // up this key means changing that class, not this getter.
                return new ExactMatchEventProperty(this).ExactMatchPropertyTwo();
            }
        }

        [JsonProperty("exactmatchpropertythree")]
        public string ExactMatchPropertyThree
        {
            get
            {
                return new ExactMatchEventProperty(this).ExactMatchPropertyThree();
            }
        }

        [JsonProperty("exactmatchpropertyfour")]
        public string ExactMatchPropertyFour
        {
            get
            {
                // These getters have no setter, so the exact-match keys appear in output but
                // cannot be assigned here.
                return new ExactMatchEventProperty(this).ExactMatchPropertyFour();
            }
        }
        #endregion
    }
}
