/*
 * A vehicle in a search document, serialized with Json.NET. It holds embedded lists of involved
 * locations and people, each written only when non-empty. Descriptive fields cover category,
 * color, make, model, plate, style, VIN, status and type. Four read-only exact-match strings are
 * computed by ExactMatchEventVehicle from the current field values each time they are read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class Vehicle
    {
        //Embedded ConnectorDocs
        [JsonProperty("_ninvolvedlocations")]
        public ICollection<InvolvedLocation> InvolvedLocations { get; set; }
        /// <summary>
        /// Json.NET picks up ShouldSerialize{PropertyName} methods by convention. When the
        /// collection is null or empty, its "_n…" key is left out of the JSON entirely.
        /// </summary>
        public bool ShouldSerializeInvolvedLocations() { return InvolvedLocations != null && InvolvedLocations.Any(); }

        [JsonProperty("_ninvolvedpeople")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        public bool ShouldSerializeInvolvedPeople() { return InvolvedPeople != null && InvolvedPeople.Any(); }

        //Embedded Object Docs
        [JsonProperty("categorycode")]
        public string CategoryCode { get; set; }
        [JsonProperty("coloroverallcode")]
        public string ColorOverallCode { get; set; }
        [JsonProperty("coloroveralltext")]
        public string ColorOverallText { get; set; }
        /// <summary>
        /// Commercial is nullable, so an unknown value stays distinct from an explicit false.
        /// </summary>
        [JsonProperty("commercial")]
        public bool? Commercial { get; set; }
        [JsonProperty("makebrandcode")]
        public string MakeBrandCode { get; set; }
        [JsonProperty("makebrandtext")]
        public string MakeBrandText { get; set; }
        [JsonProperty("modelcode")]
        public string ModelCode { get; set; }
        [JsonProperty("modeltext")]
        public string ModelText { get; set; }
        /// <summary>
        /// ModelYear is stored as a string rather than a number, so it is written to JSON as text.
        /// </summary>
        [JsonProperty("modelyear")]
        public string ModelYear { get; set; }
        [JsonProperty("platenumber")]
        public string PlateNumber { get; set; }
        [JsonProperty("platestate")]
        public string PlateState { get; set; }
        [JsonProperty("platetypecode")]
        public string PlateTypeCode { get; set; }
        [JsonProperty("platetypetext")]
        public string PlateTypeText { get; set; }
        [JsonProperty("relatedto")]
        public string RelatedTo { get; set; }
        [JsonProperty("stylecode")]
        public string StyleCode { get; set; }
        [JsonProperty("styletext")]
        public string StyleText { get; set; }
        [JsonProperty("vehicleidentificationnumbervin")]
        public string VehicleIdentificationNumberVIN { get; set; }
        [JsonProperty("vehiclestatustext")]
        public string VehicleStatusText { get; set; }
        [JsonProperty("vehicletypecode")]
        public string VehicleTypeCode { get; set; }
        [JsonProperty("vehicletypetext")]
        public string VehicleTypeText { get; set; }

        #region Exact Match Properties
        [JsonProperty("exactmatchvehicleone")]
        public string ExactMatchVehicleOne
        {
            get
            {
                // A new ExactMatchEventVehicle is created on every read. Its output depends on
                // this vehicle's state when Json.NET reads the property.
                return new ExactMatchEventVehicle(this).GenerateExactMatchVehicleOne();
            }
        }
        [JsonProperty("exactmatchvehicletwo")]
        public string ExactMatchVehicleTwo
        {
            get
            {
                // The four getters each create a separate helper instance, so serializing one
                // vehicle creates four of them.
                return new ExactMatchEventVehicle(this).GenerateExactMatchVehicleTwo();
            }
        }
        [JsonProperty("exactmatchvehiclethree")]
        public string ExactMatchVehicleThree
        {
            get
            {
                return new ExactMatchEventVehicle(this).GenerateExactMatchVehicleThree();
            }
        }
        [JsonProperty("exactmatchvehiclefour")]
        public string ExactMatchVehicleFour
        {
            get
            {
                // These keys have no setters. Their composition lives entirely in
                // ExactMatchEventVehicle's Generate methods.
                return new ExactMatchEventVehicle(this).GenerateExactMatchVehicleFour();
            }
        }
        #endregion
    }
}
