namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    using System.Collections.Generic;

    using Enums;

    /// <summary>
    /// SubEvent object for Event
    /// </summary>
    /// <remarks>
    /// Vehicle
    /// Law Records Management System
    /// V. 5.3
    /// </remarks>
    public class Vehicle
    {
        /// <summary>
        /// Involved Vehicle discriminator.
        /// </summary>
        /// <remarks>
        /// Specifies whether this involved vehicle is either Driver, Stolen, or Unknown.
        /// </remarks>
        public EnumInvolvedVehicle InvolvedDiscriminator { get; set; }

        /// <summary>
        /// Involved Person objects.
        /// </summary>
        public ICollection<Person> InvolvedPeople { get; set; }

        /// <summary>
        /// Involved Location objects.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        /// <summary>
        /// CategoryCode has no matching text property, unlike the other code fields here.
        /// </summary>
        public string CategoryCode { get; set; }
        public string ColorOverallCode { get; set; }
        public string ColorOverallText { get; set; }
        /// <summary>
        /// Commercial is three-state. Null means not stated.
        /// </summary>
        public bool? Commercial { get; set; }
        public string MakeBrandCode { get; set; }
        public string MakeBrandText { get; set; }
        public string ModelCode { get; set; }
        public string ModelText { get; set; }
        /// <summary>
        /// ModelYear is text, so it is not validated as a year. It sorts as a string, which puts
        /// "999" after "2010".
        /// </summary>
        public string ModelYear { get; set; }
        /// <summary>
        /// PlateNumber and PlateState are separate strings. Keep them together when matching a
        /// plate.
        /// </summary>
        public string PlateNumber { get; set; }
        public string PlateState { get; set; }

        /// <summary>
        /// Type of License Plate.
        /// </summary>
        public string PlateTypeCode { get; set; }

        /// <summary>
        /// Type of License Plate.
        /// </summary>
        public string PlateTypeText { get; set; }
        public string RelatedTo { get; set; }
        public string StyleCode { get; set; }
        public string StyleText { get; set; }
        
        /// <summary>
        /// VIN
        /// </summary>
        public string VehicleIdentificationNumberVIN { get; set; }
        /// <summary>
        /// VehicleStatusText has no matching code property.
        /// </summary>
        public string VehicleStatusText { get; set; }
        public string VehicleTypeCode { get; set; }
        public string VehicleTypeText { get; set; } 
    }
}
